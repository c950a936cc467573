/*
 * Drives an exploration-map screen with nine map slots and a treasure box. Awake reads inspector
 * references, fills the slots from the map table, sets the box state from the player's pending
 * rewards and daily claim time, then registers event handlers. Clicking a slot highlights it,
 * stores its numeric name as the selected map and opens a tooltip placed beside it. Clicking the
 * box shows a pooled list of the pending reward items, and the claim button sends a request to the
 * server. Events from elsewhere refresh the stage labels, the box state and the selection.
 */
using System.Collections.Generic;
using UnityEngine;
using Shark;

public class JiLingExploreMapUILogic : ComponentBase
{
    /// <summary>
    /// The closed box and the open box are shown as opposites by SetBoxState; the closed box also
    /// carries the spin tween.
    /// </summary>
    GameObject m_rewardBoxNormal;
    GameObject m_rewardBoxOpen;
    GameObject m_itemPrefab;
    GameObject m_rewardShowPanel;
    /// <summary>
    /// Nine slots; slot i shows row i + 1 of the map table, and a missing row hides that slot.
    /// </summary>
    GameObject[] m_MapArry = new GameObject[9];
    Transform m_rewardShowRoot = null;
    UIGrid m_rewardShowGrid = null;
    /// <summary>
    /// 宝箱旋转动画对应特效
    /// </summary>
    GameObject m_boxEffectRoot;
    TweenRotation m_boxTween = null;


    UILabel m_tipsDesc;
    UILabel m_rewardBoxDesc;
    /// <summary>
    /// Blocks a second open of the reward list while it is showing; it is cleared when the close
    /// button runs, not when the close animation ends.
    /// </summary>
    bool m_isShowingRewardList = false;

    /// <summary>
    /// Item show-type flags: m_BitNum is for the single item on each map slot, and m_BitNum1 is for
    /// the reward list entries.
    /// </summary>
    int m_BitNum;
    int m_BitNum1;
    /// <summary>
    /// The highlighted slot, or null when none is selected; OnMapClick and OnMapTipsClose keep it
    /// in step with the Bg/Select visuals.
    /// </summary>
    GameObject m_lastSelectMap = null;
    /// <summary>
    /// Index positions in the attribute lists are fixed by the inspector setup (objects 0–14,
    /// labels 0–1, buttons 0–3), so reordering them there breaks every reference here. Buttons 0
    /// and 3 both open the reward list.
    /// </summary>
    void InitInspector()
    {
        AttributeList list = GetAttrList();
        List<GameObject> goList = list.m_lstGameObj;
        //宝箱相关
        m_rewardBoxNormal = goList[0];
        m_boxTween = m_rewardBoxNormal.GetComponent<TweenRotation>();
        m_rewardBoxOpen = goList[1];

        //地图
        m_MapArry[0] = goList[2];
        m_MapArry[1] = goList[3];
        m_MapArry[2] = goList[4];
        m_MapArry[3] = goList[5];
        m_MapArry[4] = goList[6];
        m_MapArry[5] = goList[7];
        m_MapArry[6] = goList[8];
        m_MapArry[7] = goList[9];
        m_MapArry[8] = goList[10];
       
        //宝箱奖励列表
        m_itemPrefab = goList[11];
        m_rewardShowPanel = goList[12];
        m_rewardShowRoot = goList[13].transform;
        m_rewardShowGrid = m_rewardShowRoot.GetComponent<UIGrid>();
        m_boxEffectRoot = goList[14];

        List<UILabel> labList = list.m_lstLabel;
        m_tipsDesc = labList[0];
        m_rewardBoxDesc = labList[1];

        List<UIButton> btnList = list.m_lstUIButton;
        btnList[0].onClick.Add(new EventDelegate(OnGetRewardBtnClick));
        btnList[1].onClick.Add(new EventDelegate(OnLingQuBtnClick));
        btnList[2].onClick.Add(new EventDelegate(OnRewardShowPanelCloseBtnClick));
        btnList[3].onClick.Add(new EventDelegate(OnGetRewardBtnClick));
    }
    /// <summary>
    /// The order matters: references must exist before InitPanel uses them. The handlers are
    /// registered by calling OnEnable at the end.
    /// </summary>
    public override void  Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(15001);
        m_BitNum1 = Utils.GetBitNumOfItemShowTypeList(6703);
        InitInspector();

        InitPanel();

        OnEnable();
    }


    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_JiLingGetReward, GetReward);
        CEventManager.Instance.RegisterEvent(EEventType.Event_JiLingChangeTreasureScene, ChangeTreasureScene);
        CEventManager.Instance.RegisterEvent(EEventType.Event_JiLingUpdateRewardList , UpdateRewardList);
        CEventManager.Instance.RegisterEvent(EEventType.Event_JiLingOnMapTipsClose , OnMapTipsClose);
    }

    /// <summary>
    /// Removes the same four handlers that OnEnable adds, so a hidden screen stops reacting to the
    /// events.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JiLingGetReward, GetReward);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JiLingChangeTreasureScene, ChangeTreasureScene);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JiLingUpdateRewardList, UpdateRewardList);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JiLingOnMapTipsClose, OnMapTipsClose);
    }


    /// <summary>
    /// 刷新界面
    /// </summary>
    void InitPanel()
    {
        UpdateRewardList();
        // For each slot, a table row sets the normal background, one preview item and the stage
        // label, then wires the click. Without a row, the slot is only deactivated.
        for (int i = 0;i < m_MapArry.Length;i++)
        {
            Tab_JiLingMapBase data = DataInstance<Tab_JiLingMapBase>.Instance.GetDataById(i + 1);
            if(data != null)
            {
                Transform transNormal = m_MapArry[i].transform.Find("Bg/Normal");
                if(transNormal != null)
                {
                    transNormal.gameObject.SetActive(true);
                }

                Transform transSelect = m_MapArry[i].transform.Find("Bg/Select");
                if(transSelect != null)
                {
                    transSelect.gameObject.SetActive(false);
                }
                //简化道具显示
                Transform transItem = m_MapArry[i].transform.Find("ItemRoot/SquareItemBig");
                if(transItem != null)
                {
                    UIItemCtrl ctrl = this.CheckAndAddComp<UIItemCtrl>(transItem.gameObject);
                    Games.Item.CItem item = new Games.Item.CItem();
                    // Only the first entry of the row's item lists is previewed, so each row needs
                    // at least one item.
                    item.ItemId = data.ItemIdList[0];
                    item.ItemCount = data.ItemNumList[0];
                    ctrl.ChangeItem(item, m_BitNum);
                    ctrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                }

                Transform transStage = m_MapArry[i].transform.Find("Stage");
                if(transStage != null)
                {
                    // The current-scene check runs first, so if the current and next ids are the
                    // same, the current-scene text is shown.
                    if(GameManager.gameManager.PlayerDataPool.JiLingData.CurTreasureSceneId == data.ID)
                    {
                        Transform transDesc = transStage.Find("Desc");
                        if(transDesc != null)
                        {
                            transDesc.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(30050043);
                        }
                        transStage.gameObject.SetActive(true);
                    }
                    else if(GameManager.gameManager.PlayerDataPool.JiLingData.NextTreasureSceneId == data.ID)
                    {
                        Transform transDesc = transStage.Find("Desc");
                        if(transDesc != null)
                        {
                            transDesc.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(30050042);
                        }
                        transStage.gameObject.SetActive(true);
                    }
                    else
                    {
                        transStage.gameObject.SetActive(false);
                    }
                }

                UIEventListener.Get(m_MapArry[i]).onClick = OnMapClick;
                m_MapArry[i].SetActive(true);
            }
            else
            {
                m_MapArry[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Repeats only the stage-label part of InitPanel, so a scene change leaves the item previews
    /// and the selection as they are.
    /// </summary>
    void ChangeTreasureScene()
    {
        for (int i = 0;i < m_MapArry.Length;i++)
        {
            Tab_JiLingMapBase data = DataInstance<Tab_JiLingMapBase>.Instance.GetDataById(i + 1);
            if(data != null)
            {
                Transform transStage = m_MapArry[i].transform.Find("Stage");
                if(transStage != null)
                {
                    if(GameManager.gameManager.PlayerDataPool.JiLingData.CurTreasureSceneId == data.ID)
                    {
                        Transform transDesc = transStage.Find("Desc");
                        if(transDesc != null)
                        {
                            transDesc.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(30050043);
                        }
                        transStage.gameObject.SetActive(true);
                    }
                    else if(GameManager.gameManager.PlayerDataPool.JiLingData.NextTreasureSceneId == data.ID)
                    {
                        Transform transDesc = transStage.Find("Desc");
                        if(transDesc != null)
                        {
                            transDesc.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(30050042);
                        }
                        transStage.gameObject.SetActive(true);
                    }
                    else
                    {
                        transStage.gameObject.SetActive(false);
                    }
                }
            }
        }
    }

    #region 宝箱奖励相关逻辑
    /// <summary>
    /// Picks one of three box looks. Pending rewards show a closed box with the effect and spin on.
    /// No rewards but already claimed since the last refresh shows an open box. No rewards and not
    /// claimed shows a closed, still box.
    /// </summary>
    void UpdateRewardList()
    {
        if (GameManager.gameManager.PlayerDataPool.JiLingData.TreasureRewardList.Count > 0)
        {
            SetBoxState(false);
            // Toggling only on change avoids restarting the effect or the tween when this runs
            // again.
            if (!this.m_boxEffectRoot.activeSelf)
            {
                this.m_boxEffectRoot.SetActive(true);
            }
            if (!this.m_boxTween.enabled)
            {
                this.m_boxTween.enabled = true;
            }
        }
        else
        {
            if(IsAlreadyGetReward())
            {
                // This branch leaves the effect and tween in whatever state they had before.
                SetBoxState(true);
            }
            else
            {
                SetBoxState(false);
                if (this.m_boxEffectRoot.activeSelf)
                {
                    this.m_boxEffectRoot.SetActive(false);
                }
                if (this.m_boxTween.enabled)
                {
                    this.m_boxTween.enabled = false;
                }
            }
        }
    }

    /// <summary>
    /// Returns true when the last claim is at or after the most recent 05:00 reset. Example: at
    /// 03:30 curTime is 330, which is below 500, so the reset is yesterday 05:00, and a claim at
    /// yesterday 06:00 counts as claimed.
    /// </summary>
    bool IsAlreadyGetReward()
    {
        System.DateTime curDate = ServerTimeHelper.GetCurDateTime();
        // DateTime ticks are 100 ns, so multiplying by 10000 treats LastRewardTime as milliseconds
        // counted from 0001-01-01.
        System.DateTime getRewardDate = new System.DateTime(GameManager.gameManager.PlayerDataPool.JiLingData.LastRewardTime * 10000);
        System.DateTime refreshDate;
        // Packs hour and minute as HHMM, so 05:00 compares as 500.
        int curTime = curDate.Hour * 100 + curDate.Minute;
        if(curTime < 500)//昨天5点
        {
            refreshDate = curDate.Date.AddDays(-1).AddHours(5);
        }
        else
        {
            refreshDate = new System.DateTime(curDate.Year , curDate.Month , curDate.Day , 5 , 0 , 0);
        }

        if(getRewardDate >= refreshDate)
        {
            return true;
        }
        return false;
        
    }

    /// <summary>
    /// Runs on the reward event: it empties the local pending list and opens the box, so a later
    /// UpdateRewardList falls into the claimed branch, then it notifies the red-point listeners.
    /// </summary>
    void GetReward()
    {
        GameManager.gameManager.PlayerDataPool.JiLingData.TreasureRewardList.Clear();
        SetBoxState(true);
        CEventManager.Instance.FireEvent(EEventType.Event_JiLingRedPoint);
    }

    void SetBoxState(bool isOpen)
    {
        m_rewardBoxNormal.SetActive(!isOpen);
        m_rewardBoxOpen.SetActive(isOpen);
        if(isOpen)
        {
            // The bracketed prefix is an NGUI color tag. Each state also nudges the label's x
            // position.
            m_rewardBoxDesc.text = "[F93F4C]" + StrDictionary.GetClientDictionaryString(30050005);
            m_rewardBoxDesc.transform.localPosition = new Vector3(-526 , -324 , 0);
        }
        else
        {
            m_rewardBoxDesc.text = "[34BA45]" + StrDictionary.GetClientDictionaryString(30050004);
            m_rewardBoxDesc.transform.localPosition = new Vector3(-520, -324, 0);
        }
    }
   
    /// <summary>
    /// 设置地图是否被选中
    /// </summary>
    /// <param name="go"></param>
    /// <param name="isSelect"></param>
    void SetMapState(GameObject go, bool isSelect)
    {
        // A null check lets callers pass m_lastSelectMap even when nothing is selected.
        if (go == null)
            return;
        Transform transNormal = go.transform.Find("Bg/Normal");
        if (transNormal != null)
        {
            transNormal.gameObject.SetActive(!isSelect);
        }

        Transform transSelect = go.transform.Find("Bg/Select");
        if (transSelect != null)
        {
            transSelect.gameObject.SetActive(isSelect);
        }
    }
    #endregion
    #region 地图相关通用逻辑
    void OnMapTipsClose()
    {
        SetMapState(m_lastSelectMap , false);
        m_lastSelectMap = null;
    }
    void OnMapClick(GameObject go)
    {
        // Clicking the already-selected slot does nothing, so the tooltip is not reopened.
        if(m_lastSelectMap == go)
        {
            return;
        }
        SetMapState(m_lastSelectMap, false);
        m_lastSelectMap = go;
        SetMapState(go , true);
        // Slot object names must parse as integers, or int.Parse throws a FormatException.
        GameManager.gameManager.PlayerDataPool.JiLingCurSelectMapTip = int.Parse(go.name);
        // Any open tooltip is closed first, so only one shows at a time.
        if(UIManager.GetUIByUIInfo(EnumUIDef.V3_JiLingExploreMapTip) != null)
        {
            UIManager.CloseUI(EnumUIDef.V3_JiLingExploreMapTip);
        }
        bool isRight = true;
        // The tooltip goes on the side facing the screen centre. Example: a slot at local (120,
        // -30) becomes (70, 18) with isRight false.
        Vector3 localPos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
        if(localPos.x > 0)
        {
            localPos.x -= 50;
            isRight = false;
        }
        else
        {
            localPos.x += 50;
        }
       
        localPos.y += 48;
        // The pooled list is handed to ShowUI and comes back as param[0] in OnShowMapTips, which
        // recycles it.
        List<object> param = MyListPool<object>.Get();
        param.Add(localPos);
        param.Add(isRight);
        UIManager.ShowUI(EnumUIDef.V3_JiLingExploreMapTip , OnShowMapTips , param);
        
    }

    void OnShowMapTips(bool bSuccess, params object[] param)
    {
        if(!bSuccess)
        {
            // On failure the list is recycled here, because no tooltip will read it.
            MyListPool<object>.Recycle(param[0] as List<object>);
            return;
        }
        GameObject children = UIManager.GetUIByUIInfo(EnumUIDef.V3_JiLingExploreMapTip);
        if(children != null)
        {
            JiLingMapTips tips = ComponentFactory.Inst.CheckAndCreateComponent<JiLingMapTips>(children, true);
            if(tips != null)
            {
                List<object> list = param[0] as List<object>;
                // The element order matches what OnMapClick added: the position first, then the
                // side flag.
                tips.ChangePos((Vector3)list[0], (bool)list[1]);
                MyListPool<object>.Recycle(list);
            }
        }
    }
    #endregion
    #region 界面下方按钮逻辑
    //背景图中宝箱的按钮
    void OnGetRewardBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if(GameManager.gameManager.PlayerDataPool.JiLingData.TreasureRewardList.Count > 0)
        {
            if (m_isShowingRewardList)
                return;
            m_isShowingRewardList = true;
            UIAnimationUtil.AddPopUIAnimation(1, m_rewardShowPanel, false);
            // Flattens the items of every pending scene into one list and skips zero ids or
            // counts. ItemNumList is read by the same index, so it must be at least as long as
            // ItemIdList.
            List<JiLingMapRewardData> ary = new List<JiLingMapRewardData>();
            int count = GameManager.gameManager.PlayerDataPool.JiLingData.TreasureRewardList.Count;
            for (int i = 0; i < count; i++)
            {
                Tab_JiLingMapBase data = DataInstance<Tab_JiLingMapBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.JiLingData.TreasureRewardList[i]);
                if (data != null)
                {
                    for (int j = 0; j < data.ItemIdList.Count; j++)
                    {
                        if (data.ItemIdList[j] > 0 && data.ItemNumList[j] > 0)
                        {
                            JiLingMapRewardData rd = new JiLingMapRewardData(data.ItemIdList[j], data.ItemNumList[j]);
                            ary.Add(rd);
                        }
                    }
                }
            }
            // Existing children are reused, and new ones are created only past the current child
            // count. Example: 5 entries with 4 children reuses 4 and creates 1; a later list of 2
            // hides children 2–4.
            for (int i = 0; i < ary.Count; i++)
            {
                GameObject children;
                if (i < m_rewardShowRoot.childCount)
                {
                    children = m_rewardShowRoot.GetChild(i).gameObject;
                    children.SetActive(true);
                }
                else
                {
                    children = GameObject.Instantiate(m_itemPrefab, m_rewardShowRoot);
                }
                UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(children);
                Games.Item.CItem item = new Games.Item.CItem();
                item.ItemId = ary[i].Id;
                item.ItemCount = ary[i].Num;
                itemCtrl.ChangeItem(item, m_BitNum1);
                itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
            for (int i = ary.Count; i < m_rewardShowRoot.childCount; i++)
            {
                m_rewardShowRoot.GetChild(i).gameObject.SetActive(false);
            }
            // Reposition lays the grid out again after children are shown, hidden or added.
            m_rewardShowGrid.Reposition();
        }
        else
        {
            // With nothing pending, the tip says whether today's reward is already claimed, or
            // otherwise whether a current treasure scene exists.
            if (IsAlreadyGetReward())
            {
               MessageTipManager.ShowTips(30050046); 
            }
            else
            {
                if(GameManager.gameManager.PlayerDataPool.JiLingData.CurTreasureSceneId > 0)
                {
                    MessageTipManager.ShowTips(30050063);
                }
                else
                {
                    MessageTipManager.ShowTips(30050062);
                }
            }
        }
    }
    //领取按钮
    void OnLingQuBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // The box does not change here; it opens only when the reward event later reaches
        // GetReward.
        CG_JiLingGetTreasureReward msg = new CG_JiLingGetTreasureReward();
        NetworkSystem.Instance.SendMessage(msg);
        OnRewardShowPanelCloseBtnClick();

    }
    void OnRewardShowPanelCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        // The panel is deactivated in OnCloseRewardShowPanel once the close animation calls back.
        UIAnimationUtil.CommonCloseUI(m_rewardShowPanel, new EventDelegate.Callback(OnCloseRewardShowPanel), null,false);
        m_isShowingRewardList = false;
    }

    void OnCloseRewardShowPanel()
    {
        m_rewardShowPanel.SetActive(false);
    }
    #endregion
}

/// <summary>
/// Holds one reward entry, an item id and a count, for the reward list; the constructor always
/// replaces the -1 defaults.
/// </summary>
public class JiLingMapRewardData
{
    public int Id = -1;
    public int Num = -1;
    public JiLingMapRewardData(int id , int num)
    {
        Id = id;
        Num = num;
    }
}
