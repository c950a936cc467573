/*
 * Runs a draw panel: it shows a reward table row, sends draw requests, plays fly and glow effects
 * for each result, and lists other players' draw records. Awake binds the widgets, creates two
 * item root nodes and registers the draw-result and record events, which are removed only in
 * OnDestroy. It then calls OnEnable, which loads the table row chosen by mission data, asks the
 * server for draw info, builds the item grid and fills the two fly-effect pools. Each
 * CG_JianBao_Ask answer arrives in JianBaoRet. In auto mode, JianBaoRet chains the next request
 * 0.1 s later until the slot-0 reward is hit, a request fails, the end time is reached, the panel
 * is disabled or the player cancels. The shared state is vTab, IsAutoJianBao and the two pools,
 * which the fly coroutines refill after a delay.
 */
using UnityEngine;
using Shark;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Games.Item;
using Games.GlobeDefine;

public class TianXingBaoGe : ComponentBase
{
    #region 变量

    UIScrollView m_ScrollView;
    UIGrid m_Grid;
    UILabel m_TimeLabel;
    UIItemCtrl m_HighItemCtrl;
    UIProgressBar m_Exp;
    UILabel m_ExpLabel;
    UIButton m_Button_1;

    GameObject m_Button_2;
    GameObject m_AutoBtn_2;
    UIButton m_AutoBtn;


    GameObject m_ItemObj;
    UILabel m_DescLabel;
    GameObject m_RecordLabel;
    UIScrollView m_RecordScrollView;
    UIGrid m_RecordGrid;

    UILabel m_ButtonLabel;
    GameObject m_Effect;
    /// <summary>
    /// Fixed sets of fly-effect objects taken from the attribute list. The queues further down hold
    /// the objects that are free at the moment.
    /// </summary>
    List<GameObject> ItemFly1List;
    List<GameObject> ItemFly2List;

    UILabel m_ButtonLabel_2;

    UIButton m_SuiPianBtn;
    GameObject m_SuiPianPanel;
    GameObject m_ItemObj2;
    UILabel m_Cost;
    UIButton m_OkBtn;
    UIButton m_CancalBtn;
    GameObject m_SuiPianRedPoint;
    UILabel m_SuiPianBtnCost;
    UILabel m_Desc;

    GameObject itemRoot02;
    GameObject itemRoot01;
    /// <summary>
    /// True while auto mode runs. JianBaoRet reads it to decide whether to chain the next request.
    /// </summary>
    bool IsAutoJianBao = false;
    /// <summary>
    /// Current table row. Slot 0 of ItemIdList and ItemNumList is the top reward, and the other
    /// slots fill the grid. It stays null if OnEnable finds no row.
    /// </summary>
    Tab_SYHTianXingBaoGe vTab;
    /// <summary>
    /// Computed once in Awake and passed to every ChangeItem call.
    /// </summary>
    int m_BitNum;
    GameObject m_AutoJianBaoAddEffect;
    GameObject m_JianBaoBarEffect;
    GameObject m_ClearEffect;
    GameObject m_HighItemEffect;
    #endregion


    #region UI逻辑
    /// <summary>
    /// Binds every widget by enum index into the attribute list, so the prefab's list order must
    /// match ETianXingBaoGeUI. It also wires the buttons: Button_1 asks before starting auto mode,
    /// Button_2 cancels it, AutoBtn sends a single request, and the fragment buttons open, confirm
    /// or close the purchase panel.
    /// </summary>
    void InitAttr()
    {
        AttributeList autolist = GetAttrList();
        List<GameObject> vGameObjectList = autolist.m_lstGameObj;
        m_ScrollView = vGameObjectList[(int)ETianXingBaoGeUI.ScrollView].GetComponent<UIScrollView>();
        m_Grid = vGameObjectList[(int)ETianXingBaoGeUI.Grid].GetComponent<UIGrid>();
        m_TimeLabel = vGameObjectList[(int)ETianXingBaoGeUI.TimeLabel].GetComponent<UILabel>();
        m_HighItemCtrl = CheckAndAddComp<UIItemCtrl>(vGameObjectList[(int)ETianXingBaoGeUI.HighItemCtrl]);
        m_Exp = vGameObjectList[(int)ETianXingBaoGeUI.Exp].GetComponent<UIProgressBar>();
        m_ExpLabel = vGameObjectList[(int)ETianXingBaoGeUI.ExpLabel].GetComponent<UILabel>();
        m_Button_1 = vGameObjectList[(int)ETianXingBaoGeUI.Button_1].GetComponent<UIButton>();
        m_Button_2 = vGameObjectList[(int)ETianXingBaoGeUI.Button_2];
        m_AutoBtn_2 = vGameObjectList[(int)ETianXingBaoGeUI.AutoBtnSprite_2];
        m_AutoBtn = vGameObjectList[(int)ETianXingBaoGeUI.AutoBtn].GetComponent<UIButton>();


        m_ItemObj = vGameObjectList[(int)ETianXingBaoGeUI.itemObj];
        m_DescLabel = vGameObjectList[(int)ETianXingBaoGeUI.DescLabel].GetComponent<UILabel>();
        m_RecordLabel = vGameObjectList[(int)ETianXingBaoGeUI.Record];
        m_RecordScrollView = vGameObjectList[(int)ETianXingBaoGeUI.RecordScrollView].GetComponent<UIScrollView>();
        m_RecordGrid = vGameObjectList[(int)ETianXingBaoGeUI.RecordGrid].GetComponent<UIGrid>();
        m_ButtonLabel = vGameObjectList[(int)ETianXingBaoGeUI.ButtonLabel].GetComponent<UILabel>();
        m_Effect = vGameObjectList[(int)ETianXingBaoGeUI.Ning];

        ItemFly1List = new List<GameObject>();
        // Positions 16 to 26 (11 objects) form pool 1, used for the slot-0 reward. Positions 27 to
        // 37 (11 objects) form pool 2, used for all other results.
        for (int i = 16; i < 27; i++)
        {
            CheckAndAddComp<ItemFlyEffectLogic>(vGameObjectList[i]);
            ItemFly1List.Add(vGameObjectList[i]);
        }

        ItemFly2List = new List<GameObject>();
        for (int i = 27; i < 38; i++)
        {
            ItemFlyEffectLogic vLogic = CheckAndAddComp<ItemFlyEffectLogic>(vGameObjectList[i]);
            ItemFly2List.Add(vGameObjectList[i]);
        }

        m_SuiPianBtn = vGameObjectList[(int)ETianXingBaoGeUI.SpliceGiftBtn].GetComponent<UIButton>();
        m_SuiPianPanel = vGameObjectList[(int)ETianXingBaoGeUI.SpliceGiftPanel];

        m_ItemObj2 = vGameObjectList[(int)ETianXingBaoGeUI.ItemObj2];
        m_Cost = vGameObjectList[(int)ETianXingBaoGeUI.Cost].GetComponent<UILabel>();
        m_OkBtn = vGameObjectList[(int)ETianXingBaoGeUI.OKBtn].GetComponent<UIButton>();
        m_CancalBtn = vGameObjectList[(int)ETianXingBaoGeUI.CancelBtn].GetComponent<UIButton>();

        m_SuiPianRedPoint = vGameObjectList[(int)ETianXingBaoGeUI.SpliceGiftRedPoint];
        m_Desc = vGameObjectList[(int)ETianXingBaoGeUI.Desc].GetComponent<UILabel>();
        // The price label is found by child name under the fragment button. If that child is
        // renamed, Find returns null and this line throws.
        m_SuiPianBtnCost = m_SuiPianBtn.transform.Find("Label2").GetComponent<UILabel>();
        m_SuiPianBtn.onClick.Add(new EventDelegate(() =>
        {
            SuiPianBtnOnClick();
        }));
        m_OkBtn.onClick.Add(new EventDelegate(() =>
        {
            OKBtnOnClick();
        }));
        m_CancalBtn.onClick.Add(new EventDelegate(() =>
       {
           CancelBtnOnClick();
       }));
        m_ButtonLabel_2 = vGameObjectList[(int)ETianXingBaoGeUI.ButtonLabel2].GetComponent<UILabel>();

        UIEventListener.Get(m_Button_1.gameObject).onClick = OnClickAutoJianBao;
        UIEventListener.Get(m_Button_2).onClick = OnClickCanelAutoJianBao;
        UIEventListener.Get(vGameObjectList[(int)ETianXingBaoGeUI.AutoBtn]).onClick = OnClickJianBao;

        m_AutoJianBaoAddEffect = vGameObjectList[(int)ETianXingBaoGeUI.AutoJianBaoEffect];
        // These one-shot effects start hidden, and OnEnable hides them again on each enable.
        m_AutoJianBaoAddEffect.SetActive(false);
        m_JianBaoBarEffect = vGameObjectList[(int)ETianXingBaoGeUI.ExpBar];
        m_ClearEffect = vGameObjectList[(int)ETianXingBaoGeUI.ClearEffect];
        m_ClearEffect.SetActive(false);
        m_HighItemEffect = vGameObjectList[(int)ETianXingBaoGeUI.HighItemEffect];
        m_HighItemEffect.SetActive(false);
    }




    /// <summary>
    /// Order matters here: m_BitNum and InitAttr must run before OnEnable uses the widgets. The
    /// root nodes are created only if they are not yet set.
    /// </summary>
    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(2201);
        InitAttr();

        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        if (itemRoot02 == null)
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);

        // The events are registered once here and removed in OnDestroy, so the handlers still run
        // while the panel is hidden.
        HandleOnEnable();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    void HandleOnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, int, bool>(EEventType.Event_JianBao, JianBaoRet);
        CEventManager.Instance.RegisterEvent<List<SMDTianXingBaoGeRecord>>(EEventType.Event_UpdateTianXingBaoGeRecord, UpdateRecord);
    }


    public override void OnEnable()
    {
        if (m_AutoJianBaoAddEffect != null && m_AutoJianBaoAddEffect.activeSelf) m_AutoJianBaoAddEffect.SetActive(false);
        if (m_ClearEffect != null && m_ClearEffect.activeSelf) m_ClearEffect.SetActive(false);
        if (m_HighItemEffect != null && m_HighItemEffect.activeSelf) m_HighItemEffect.SetActive(false);


        // The current row id is stored in mission data. With no matching row the method stops
        // here, so the server request, grid, fragment panel and pool filling below do not run.
        vTab = DataInstance<Tab_SYHTianXingBaoGe>.Instance.GetDataById(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_CurrentTianXingBaoGeId));
        if (vTab == null)
            return;

        //请求抽取信息
        CG_OpenTianXingBaoGe_Ask ask = new CG_OpenTianXingBaoGe_Ask();
        NetworkSystem.Instance.SendMessage(ask);

        InitItemList();
        UpdateSuiPianBtn();
        InitSuiPianZhiGou();
        nOldExp = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_TianXingBaoGeExp);

        m_DescLabel.text = StrDictionary.GetClientDictionaryString(150002);
        m_ButtonLabel.text = DataInstance<Tab_ClientConfig>.Instance.GetDataById((int)EClientConfig.EClientConfig_TianXingBaoGe).Param.ToString();
        m_ButtonLabel_2.text = DataInstance<Tab_ClientConfig>.Instance.GetDataById((int)EClientConfig.EClientConfig_TianXingBaoGe).Param.ToString();
        // Each enable puts all 22 fly objects into the free queues.
        for (int i = 0; i < ItemFly1List.Count; i++)
        {
            m_AvailableItemFly1List.Enqueue(ItemFly1List[i]);
        }
        for (int i = 0; i < ItemFly2List.Count; i++)
        {
            m_AvailableItemFly2List.Enqueue(ItemFly2List[i]);
        }
        UpdateMoneyInfo();

        //判断是否暂停
        ServerConfig config = GameManager.gameManager.ServerCfg;
        TimeSpan t = config.TianXingBaoGeEndTime - ServerTimeHelper.GetCurDateTime();
        // Both draw buttons are enabled only when the Seconds part of (end time − server now) is
        // zero or more.
        m_AutoBtn.isEnabled = t.Seconds >= 0;
        m_Button_1.isEnabled = t.Seconds >= 0;
    }

    public override void OnDisable()
    {
        // Leaving the panel ends auto mode, which also plays the button sound, and removes every
        // effect that PlayClickEffect created under the EFFECT_NINGJU group.
        OnClickCanelAutoJianBao(null);
        //界面关闭后 要移除buff特效组 专辑特效 TXBG_ningju
        EffectManager.Instance.RemoveByGroupName(EFFECT_NINGJU);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        CEventManager.Instance.UnRegisterEvent<int, int, bool>(EEventType.Event_JianBao, JianBaoRet);
        CEventManager.Instance.UnRegisterEvent<List<SMDTianXingBaoGeRecord>>(EEventType.Event_UpdateTianXingBaoGeRecord, UpdateRecord);
    }

    public override void Update()
    {
        UpdateTime();
    }

    /// <summary>
    /// Redraws the countdown when the Seconds part changes; among negative values, only -1 passes
    /// the filter. At -1 it shows the end text, ends auto mode if its sprite is showing, and
    /// disables both draw buttons. Otherwise it keeps at most two units: 1 d 4 h shows days and
    /// hours, and 50 m 20 s shows minutes.
    /// </summary>
    public void UpdateTime()
    {
        ServerConfig config = GameManager.gameManager.ServerCfg;
        TimeSpan t = config.TianXingBaoGeEndTime - ServerTimeHelper.GetCurDateTime();
        if (m_lastSecond != t.Seconds && t.Seconds > -2)
        {
            StringBuilder sb = MyStrBuilder.Get();

            if (t.Seconds == -1)
            {
                sb.Append(StrDictionary.GetClientDictionaryString(34615));
                if (m_AutoBtn_2.activeSelf)
                {
                    OnClickCanelAutoJianBao(null);
                }
                m_AutoBtn.isEnabled = false;
                m_Button_1.isEnabled = false;
            }
            else if (t.Days != 0)
            {
                sb.Append(t.Days);
                sb.Append(Utils.Day);
                sb.Append(t.Hours);
                sb.Append(Utils.Hour);
            }
            else if (t.Hours != 0)
            {
                sb.Append(t.Hours);
                sb.Append(Utils.Hour);
                sb.Append(t.Minutes);
                sb.Append(Utils.Minute);
            }
            else
            {
                sb.Append(t.Minutes);
                sb.Append(Utils.Minute);
            }

            string str = sb.ToString();
            MyStrBuilder.Recycle(sb);
            m_TimeLabel.text = str;
            m_lastSecond = t.Seconds;
        }
    }
    int nOldExp = 0;

    /// <summary>
    /// Handler for Event_JianBao. A result equal to slot 0's item id and count is treated as the
    /// top reward. In that case it asks for fresh draw info, ends auto mode, flies the item from
    /// pool 1 and plays the clear and top-item effects.
    /// </summary>
    public void JianBaoRet(int nItemId, int nItemCount, bool IsOk)
    {
        if (IsOk)
        {
            if (nItemId == vTab.ItemIdList[0] && nItemCount == vTab.ItemNumList[0])
            {
                //请求新抽取信息
                CG_OpenTianXingBaoGe_Ask ask = new CG_OpenTianXingBaoGe_Ask();
                NetworkSystem.Instance.SendMessage(ask);
                OnClickCanelAutoJianBao(null);
                CreateTianXingBaoGe1Effect(nItemId);
                PlayClearEffect();
                PlayHighItemEffect();
            }
            else
            {
                // Any other success chains the next request after 0.1 s in auto mode, with the
                // auto effect, or plays the click effect otherwise, and then flies the item from
                // pool 2. A failure only ends auto mode.
                if (IsAutoJianBao)
                {
                    AddAndProcessCoroutine(Wait());
                    PlayAutoClickEffect();
                }
                else
                {
                    PlayClickEffect();
                }

                CreateTianXingBaoGe2Effect(nItemId);
            }
        }
        else
        {
            OnClickCanelAutoJianBao(null);
        }

        // The money labels, exp bar and fragment button refresh after every result.
        UpdateMoneyInfo();
        UpdateSuiPianBtn();
    }

    /// <summary>
    /// Shows one of two price labels by comparing bound currency with the configured draw price;
    /// OnEnable gives both labels the same price text. Exp is shown as a fraction of 600: 150 gives
    /// bar value 0.25 and text 150/600. The bar effect hides only at exactly 0.
    /// </summary>
    private void UpdateMoneyInfo()
    {
        //自己的钱比抽奖多抽奖按钮 少抽奖按钮
        if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)EPlayerMoneyType.EPVT_BindYuanBao) >= DataInstance<Tab_ClientConfig>.Instance.GetDataById((int)EClientConfig.EClientConfig_TianXingBaoGe).Param)
        {
            m_ButtonLabel.gameObject.SetActive(true);
            m_ButtonLabel_2.gameObject.SetActive(false);
        }
        else
        {
            m_ButtonLabel.gameObject.SetActive(false);
            m_ButtonLabel_2.gameObject.SetActive(true);
        }
        float a = (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_TianXingBaoGeExp)) / 600f;
        m_JianBaoBarEffect.SetActive(a != 0);
        m_Exp.value = a;
        m_ExpLabel.text = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_TianXingBaoGeExp).ToString() + "/600";
    }

    /// <summary>
    /// Spaces out chained auto requests. It goes through OnClickJianBao, so each chained request
    /// also plays the button sound.
    /// </summary>
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.1f);
        OnClickJianBao(null);
    }

    /// <summary>
    /// Takes a free object from pool 1, shows the item on it, and returns it after 1.7 s through
    /// FlyClear_1. Queue.Dequeue throws on an empty queue, so at most 11 can be in flight at once.
    /// </summary>
    public void CreateTianXingBaoGe1Effect(int nItemId)
    {
        CItem product = new CItem();
        product.ItemId = nItemId;

        GameObject vGo = m_AvailableItemFly1List.Dequeue();
        ItemFlyEffectLogic itemFlyLogic = CheckAndAddComp<ItemFlyEffectLogic>(vGo);
        itemFlyLogic.InitFlyEffect(product);
        m_enum = FlyClear_1(vGo);
        AddAndProcessCoroutine(m_enum);
    }

    /// <summary>
    /// Same as the pool-1 version, but pool 2 objects return after 1 s through FlyClear_2.
    /// </summary>
    public void CreateTianXingBaoGe2Effect(int nItemId)
    {
        CItem product = new CItem();
        product.ItemId = nItemId;

        GameObject vGo = m_AvailableItemFly2List.Dequeue();
        ItemFlyEffectLogic itemFlyLogic = CheckAndAddComp<ItemFlyEffectLogic>(vGo);
        itemFlyLogic.InitFlyEffect(product);
        m_enum = FlyClear_2(vGo);
        AddAndProcessCoroutine(m_enum);
    }


    /// <summary>
    /// Hides the object before queueing it, so the next Dequeue gets an inactive object.
    /// </summary>
    public void RecycleItemFly1(GameObject vObj)
    {
        vObj.SetActive(false);
        m_AvailableItemFly1List.Enqueue(vObj);
    }

    public void RecycleItemFly2(GameObject vObj)
    {
        vObj.SetActive(false);
        m_AvailableItemFly2List.Enqueue(vObj);
    }

    IEnumerator FlyClear_1(GameObject m_go)
    {
        yield return new WaitForSeconds(1.7f);
        this.RecycleItemFly1(m_go);
    }

    IEnumerator FlyClear_2(GameObject m_go)
    {
        yield return new WaitForSeconds(1f);
        this.RecycleItemFly2(m_go);
    }
    Queue<GameObject> m_AvailableItemFly1List = new Queue<GameObject>();
    Queue<GameObject> m_AvailableItemFly2List = new Queue<GameObject>();
    IEnumerator m_enum = null;
    /// <summary>
    /// Seconds part last drawn by UpdateTime.
    /// </summary>
    int m_lastSecond = -1;
    /// <summary>
    /// Used both in the resource path and as the group name that OnDisable removes.
    /// </summary>
    string EFFECT_NINGJU = "WS_UI_TXBG_ningju_01";
    #endregion

    #region 记录
    /// <summary>
    /// Handler for the record event. Each line shows the record's player name and a link to vTab's
    /// slot-0 item. Old rows are hidden, and GetChild supplies a row for each record using
    /// itemRoot01.
    /// </summary>
    public void UpdateRecord(List<SMDTianXingBaoGeRecord> vList)
    {
        Tab_CommonItem vItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(vTab.ItemIdList[0]);
        if (vItem == null)
            return;


        NGUITools.HideChildren(m_RecordGrid, itemRoot01);
        int num = 0;
        for (int i = 0; i < vList.Count; i++)
        {
            GameObject childGo = NGUITools.GetChild(m_RecordGrid.gameObject, itemRoot01, m_RecordLabel);
            UILabel labelComp = childGo.GetComponent<UILabel>();
            labelComp.gameObject.SetActive(true);

            // NGUI markup: the quality colour, then an underlined url link holding the item id,
            // with the name in literal brackets. OnLabelClick reads the id back from this url.
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append(ColorManager.ItemQualityColor[vItem.Quality]);
            sb.Append("[[u][url= ");
            sb.Append(vItem.Id);
            sb.Append("]");
            sb.Append(vItem.Name);
            sb.Append("[/url][/u]][-]");
            string str = sb.ToString();
            MyStrBuilder.Recycle(sb);


            labelComp.text = StrDictionary.GetClientDictionaryString(150001, vList[i].PlayerName, str);
            // Grows by 28 per line; 3 records give 84, which is passed as the vertical drag amount
            // after the view is reset.
            num += 28;

            UIEventListener.Get(childGo).Clear();
            UIEventListener.Get(childGo).onClick = OnLabelClick;
        }

        m_RecordGrid.Reposition();
        m_RecordScrollView.ResetPosition();
        m_RecordScrollView.SetDragAmount(0, num, false);
    }


    /// <summary>
    /// Reads the url under the last touch. If the text is not a number, TryParse leaves 0, so
    /// clicks off the link stop at the check below.
    /// </summary>
    private void OnLabelClick(GameObject go)
    {
        Vector3 worldPos = UICamera.lastWorldPosition;
        UILabel lab = go.GetComponent<UILabel>();
        String strValue = lab.GetUrlAtPosition(worldPos);
        Int32 nItemId = -1;
        Int32.TryParse(strValue, out nItemId);

        if (nItemId <= 0)
            return;

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        CItem product = new CItem();
        product.ItemId = nItemId;
        product.ItemGuid = -1;

        // The position in the first UIRoot's space decides which side the tips go. For a label
        // right of centre, tipsLeft is false and the anchor moves left by half the width;
        // otherwise it moves right by half. The anchor is also raised by half the height. Widths
        // are ints, so 301 gives 150.
        Vector3 wndPos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
        bool tipsLeft = true;
        if (wndPos.x > 0)
        {
            wndPos.x -= go.GetComponent<UIWidget>().width / 2;
            tipsLeft = false;
        }
        else
        {
            wndPos.x += go.GetComponent<UIWidget>().width / 2;
        }

        wndPos.y += go.GetComponent<UIWidget>().height / 2;

        Singleton<TipsManager>.Instance.ShowCommonItemTips(product, tipsLeft, wndPos);
    }



    #endregion

    #region 物品栏
    /// <summary>
    /// Slot 0 goes to the top-reward control, drawn at depth 4. Slots from 1 onward fill the grid,
    /// skipping negative ids. For example, ids [a, b, -1, c] show a as the top reward and b and c
    /// in the grid.
    /// </summary>
    public void InitItemList()
    {
        //高级包更新
        CItem product = new CItem();
        product.ItemId = vTab.ItemIdList[0];
        product.ItemCount = vTab.ItemNumList[0];
        m_HighItemCtrl.ChangeItem(product, m_BitNum);
        m_HighItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        UIWidget vUIWidget = m_HighItemCtrl.transform.GetComponent<UIWidget>();
        if (vUIWidget != null)
        {
            vUIWidget.depth = 4;
        }

        //其他物品更新
        NGUITools.HideChildren(m_Grid, itemRoot02);
        for (int i = 1; i < vTab.ItemIdList.Count; i++)
        {
            if (vTab.ItemIdList[i] < 0)
                continue;
            CItem product1 = new CItem();
            product1.ItemId = vTab.ItemIdList[i];
            product1.ItemCount = vTab.ItemNumList[i];

            GameObject childGo = NGUITools.GetChild(m_Grid.gameObject, itemRoot02, m_ItemObj);
            UIItemCtrl m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(childGo);
            m_ItemCtrl.gameObject.SetActive(true);
            m_ItemCtrl.ChangeItem(product1, m_BitNum);
            m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        }
        m_Grid.Reposition();
    }

    /// <summary>
    /// Fills the fragment panel from the TianXingBaoGeOne config price and slot 0 of vTab. If the
    /// item row is missing, it returns after the button price and preview are set, so the panel's
    /// price and text are not updated.
    /// </summary>
    private void InitSuiPianZhiGou()
    {
        m_SuiPianBtnCost.text = DataInstance<Tab_ClientConfig>.Instance.GetDataById((int)EClientConfig.EClientConfig_TianXingBaoGeOne).Param.ToString();
        CItem product = new CItem();
        product.ItemId = vTab.ItemIdList[0];
        product.ItemCount = vTab.ItemNumList[0];
        UIItemCtrl m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(m_ItemObj2.gameObject);
        m_ItemCtrl.ChangeItem(product, m_BitNum);
        m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();

        Tab_CommonItem vitem = DataInstance<Tab_CommonItem>.Instance.GetDataById(vTab.ItemIdList[0]);
        if (vitem == null)
            return;

        m_Cost.text = DataInstance<Tab_ClientConfig>.Instance.GetDataById((int)EClientConfig.EClientConfig_TianXingBaoGeOne).Param.ToString();
        m_Desc.text = StrDictionary.GetClientDictionaryString(150005, DataInstance<Tab_ClientConfig>.Instance.GetDataById((int)EClientConfig.EClientConfig_TianXingBaoGeOne).Param.ToString(), vitem.Name, vTab.ItemNumList[0]);
    }

    /// <summary>
    /// Shows the fragment button only when the activation mission flag is set and updates its red
    /// point. It then fires two red-point events so other views check again.
    /// </summary>
    private void UpdateSuiPianBtn()
    {
        //是否激活零碎礼包
        bool IsLingSuiOpen = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMFI_IsJiHuoTXBG);
        m_SuiPianBtn.gameObject.SetActive(IsLingSuiOpen);
        SetBtnRedPoint();

        CEventManager.Instance.FireEvent(EEventType.Event_XianYuRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckTimeLimitActRetPoint);
    }
    /// <summary>
    /// Also called with null to leave auto mode from code. It restores Button_1, hides the cancel
    /// button and the auto sprite, and enables AutoBtn again. Every call plays the button sound.
    /// </summary>
    public void OnClickCanelAutoJianBao(GameObject obj)
    {
        PlayPublicBtnSound();
        IsAutoJianBao = false;
        m_Button_2.SetActive(false);
        m_AutoBtn_2.SetActive(false);
        m_Button_1.gameObject.SetActive(true);
        m_AutoBtn.isEnabled = true;
    }

    public void OnClickAutoJianBao(GameObject obj)
    {
        PlayPublicBtnSound();
        string str = StrDictionary.GetClientDictionaryString(150003);
        // Auto mode starts only from the OK callback; no cancel handler is passed.
        MessageBoxLogic.OpenOKCancelBox(str, null, OnClickOk);
    }

    private void PlayPublicBtnSound()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
    }
    /// <summary>
    /// Enters auto mode first. If the EMFI_AutoFirstTime flag is set, it opens the
    /// ConfirmJianBaoLogic window and leaves auto mode at once. Otherwise it sends the first
    /// request, and JianBaoRet chains the rest.
    /// </summary>
    private void OnClickOk(object param)
    {
        IsAutoJianBao = true;
        m_Button_2.SetActive(true);
        m_AutoBtn_2.SetActive(true);
        m_Button_1.gameObject.SetActive(false);
        m_AutoBtn.isEnabled = false;

        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMFI_AutoFirstTime))
        {
            UIManager.ShowUI(UIInfo.ConfirmJianBaoLogic);
            OnClickCanelAutoJianBao(null);
        }
        else
        {
            OnClickJianBao(null);
            UpdateSuiPianBtn();
        }
    }

    /// <summary>
    /// Sends one draw request with RequestType left unset; the answer comes back through
    /// Event_JianBao to JianBaoRet.
    /// </summary>
    public void OnClickJianBao(GameObject obj)
    {
        PlayPublicBtnSound();
        CG_JianBao_Ask ask = new CG_JianBao_Ask();
        NetworkSystem.Instance.SendMessage(ask);
        UpdateSuiPianBtn();
    }

    private void SuiPianBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        m_SuiPianPanel.SetActive(true);
        // Sets the player-wide reward flag, which SetBtnRedPoint then reads to hide the red point.
        GameManager.gameManager.PlayerDataPool.bTianXingBaoGeReward = true;
        SetBtnRedPoint();
    }

    private void OKBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        CG_JianBao_Ask ask = new CG_JianBao_Ask();
        // Same message as a draw, but with RequestType set to 2; the panel closes right after
        // sending.
        ask.RequestType = 2;
        NetworkSystem.Instance.SendMessage(ask);
        m_SuiPianPanel.SetActive(false);
        UpdateSuiPianBtn();
    }

    private void CancelBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        m_SuiPianPanel.SetActive(false);
        UpdateSuiPianBtn();
    }

    int m_CostMoney = -1;

    #endregion


    #region 特效

    /// <summary>
    /// Loads the effect from the WSUIeffect/ path under m_Effect on the Default layer. It is tagged
    /// with EFFECT_NINGJU, so OnDisable can remove every copy at once.
    /// </summary>
    private void PlayClickEffect()
    {
        StringBuilder sb = new StringBuilder();
        sb.Remove(0, sb.Length);
        sb.Append("WSUIeffect/").Append(EFFECT_NINGJU);
        EffectManager.Instance.CreateEffect(sb.ToString(), m_Effect, (int)EPhysicsLayer.Default, EFFECT_NINGJU);
    }

    private void PlayAutoClickEffect()
    {
        // Turning the object off and then on restarts its effect even if it is already showing;
        // the two methods below do the same.
        m_AutoJianBaoAddEffect.SetActive(false);
        m_AutoJianBaoAddEffect.SetActive(true);
    }

    private void PlayClearEffect()
    {
        m_ClearEffect.SetActive(false);
        m_ClearEffect.SetActive(true);
    }

    private void PlayHighItemEffect()
    {
        m_HighItemEffect.SetActive(false);
        m_HighItemEffect.SetActive(true);
    }
    #endregion

    #region 红点
    /// <summary>
    /// The red point shows only while the activation flag is set and the fragment panel has not
    /// been opened yet (bTianXingBaoGeReward is false).
    /// </summary>
    private void SetBtnRedPoint()
    {
        bool IsOpenLiSui = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMFI_IsJiHuoTXBG);
        m_SuiPianRedPoint.SetActive((IsOpenLiSui && (!GameManager.gameManager.PlayerDataPool.bTianXingBaoGeReward)));
    }

    #endregion



}
