/*
 * Drives a seven-stage VIP gift panel. On enable it registers for three client events and asks the
 * server for data with Action 0. The data-received event then draws the server's current stage
 * through ShowPage, the single redraw path. ShowPage picks the table row for the page and the
 * player's MenPai and Sex, then fills rewards, combat power, the task or claim area, the arrows,
 * and a 3D model or icon, and records the page in m_StageIndex. Arrow clicks and reward events all
 * route back into ShowPage, and the take button sends Action 1 with m_StageIndex as its stage.
 */
using UnityEngine;
using Games;
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Shark;

public class VIPLuxuryGifts : ComponentBase
{
    /// <summary>
    /// One title object per stage. Index page - 1 is shown and the rest are hidden, so the length
    /// must match the seven stages.
    /// </summary>
    private GameObject[] m_Title = new GameObject[7];

    private UITexture FakeTexture;
    private UITexture IconTexture;
    private FakeObject FakeObj;

    private GameObject m_LeftTitle_V6;
    private GameObject m_LeftTitle_Other;

    private UIScrollView m_RewardsScrollView;
    private UIGrid m_RewardsGrid;
    /// <summary>
    /// Six reward slots, filled from the first six entries of the row's ItemIdList and NumberList,
    /// so every table row needs at least six of each.
    /// </summary>
    private GameObject[] m_RewardItems = new GameObject[6];
    private GameObject m_RightBg1;
    private GameObject m_RightBg2;
    private UIScrollView m_TaskScrollView;
    private UIGrid m_TaskGrid;
    /// <summary>
    /// Four task rows, indexed the same way as the row's TaskList, which is walked entry by entry
    /// onto these rows.
    /// </summary>
    private VIPTaskItem[] m_TaskItems = new VIPTaskItem[4];
    private GameObject m_LeftArrow;
    private GameObject m_RightArrow;
    private GameObject m_CurPageTag;
    private GameObject m_PageGroup;
    private GameObject m_BtnTake;
    private GameObject m_btnTakeRedPoint;

    private GameObject m_combatPowerRoot;
    private GameObject m_combatPowerGo;
    private CombatShow m_combatShow;

    private UILabel m_BtnLabel;
    private UILabel m_V6TaskInfo;
    private UILabel m_OtherTaskInfo;

    private Tab_VipHaoLi m_TabVipHaoLiData;
    /// <summary>
    /// Page currently shown, 1 to 7. It starts at 0, so the first ShowPage always counts as a page
    /// change and builds the model and the task grid layout.
    /// </summary>
    private int m_StageIndex;

    /// <summary>
    /// Binds widgets by fixed positions in the AttributeList, so reordering that list in the prefab
    /// shifts every binding. Titles come from entries 1 to 7, reward slots from 22 to 27 and task
    /// rows from 29 to 32.
    /// </summary>
    private void InitInspector()
    {
        var pList = GetAttrList();
        for (int i = 1; i < 8; i++)
        {
            m_Title[i - 1] = pList.m_lstGameObj[i];
        }

        m_LeftTitle_V6 = pList.m_lstGameObj[10];
        m_LeftTitle_Other = pList.m_lstGameObj[9];

        m_RewardsScrollView = pList.m_lstGameObj[11].GetComponent<UIScrollView>();
        m_RewardsGrid = pList.m_lstGameObj[12].GetComponent<UIGrid>();
        m_RightBg1 = pList.m_lstGameObj[13];
        m_RightBg2 = pList.m_lstGameObj[15];
        m_TaskScrollView = pList.m_lstGameObj[17].GetComponent<UIScrollView>();
        m_TaskGrid = pList.m_lstGameObj[18].GetComponent<UIGrid>();
        m_LeftArrow = pList.m_lstGameObj[19];
        m_RightArrow = pList.m_lstGameObj[20];
        m_CurPageTag = pList.m_lstGameObj[21];
        for (int i = 22; i < 28; i++)
        {
            m_RewardItems[i - 22] = pList.m_lstGameObj[i];
        }
        m_PageGroup = pList.m_lstGameObj[28];
        for (int i = 29; i < 33; i++)
        {
            m_TaskItems[i - 29] = CheckAndAddComp<VIPTaskItem>(pList.m_lstGameObj[i]);
        }
        m_btnTakeRedPoint = pList.m_lstGameObj[33];

        m_combatPowerRoot = pList.m_lstGameObj[34];
        m_combatPowerGo = pList.m_lstGameObj[35];

        FakeTexture = pList.m_lstTexture[0];
        IconTexture = pList.m_lstTexture[1];

        m_BtnLabel = pList.m_lstLabel[0];
        m_V6TaskInfo = pList.m_lstLabel[1];
        m_OtherTaskInfo = pList.m_lstLabel[2];
        // The take button is the parent of its label, so hiding that parent hides the whole
        // button.
        m_BtnTake = m_BtnLabel.transform.parent.gameObject;

        pList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));
        UIEventListener.Get(m_BtnTake).onClick = OnClickTake;
        UIEventListener.Get(m_LeftArrow).onClick = OnClickLeft;
        UIEventListener.Get(m_RightArrow).onClick = OnClickRight;

        // The combat power display is a copy of m_combatPowerGo added under m_combatPowerRoot, and
        // CombatShow is attached to that copy, not to the template.
        GameObject go = NGUITools.AddChild(m_combatPowerRoot, m_combatPowerGo);
        m_combatShow = CheckAndAddComp<CombatShow>(go);
    }

    public override void Awake()
    {
        // Bindings must exist before OnEnable, because the reply to the request it sends ends in
        // ShowPage, which touches every bound widget.
        InitInspector();
        OnEnable();
    }

    public override void OnEnable()
    {
        // Handlers are registered before the request goes out, so Event_RecvVipHaoliData raised
        // for the reply already has a listener.
        CEventManager.Instance.RegisterEvent(EEventType.Event_RecvVipHaoliData, OnEvent_RecvVipHaoliData);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_TakeVipHaoliTaskRewards, OnEvent_TakeVipHaoliTaskRewards);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_TakeVipHaoliStageRewards, OnEvent_TakeVipHaoliStageRewards);

        // Action 0 requests the gift data; the reply comes back as Event_RecvVipHaoliData and
        // redraws the server's current stage.
        CG_VipHaoli_Ask askMsg = new CG_VipHaoli_Ask();
        askMsg.Action = 0;
        NetworkSystem.Instance.SendMessage(askMsg);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RecvVipHaoliData, OnEvent_RecvVipHaoliData);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_TakeVipHaoliTaskRewards, OnEvent_TakeVipHaoliTaskRewards);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_TakeVipHaoliStageRewards, OnEvent_TakeVipHaoliStageRewards);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Removes the same three handlers, then clears both textures and destroys the model so it
        // does not outlive the panel.
        OnDisable();

        FakeTexture.mainTexture = null;
        IconTexture.mainTexture = null;
        if (FakeObj != null)
        {
            FakeObj.Destroy();
            FakeObj = null;
        }

        // Lets the top-right menu refresh once this panel is gone.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTopRightMenu);
    }

    /// <summary>
    /// Finds the row by decoding its ID: page is ID / 10000, MenPai is the remainder divided by 10,
    /// and Sex is ID % 10. For example, ID 30121 gives page 3, MenPai 12 and Sex 1. Returns null
    /// when no row matches the main player.
    /// </summary>
    private Tab_VipHaoLi GetTableItem(int page)
    {
        Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
        var tabList = DataInstance<Tab_VipHaoLi>.Instance.ListData;
        for (int j = 0; j < tabList.Count; j++)
        {
            Tab_VipHaoLi tabData = tabList[j];
            int pageTemp = tabData.ID / 10000;
            int menpai = (tabData.ID - pageTemp * 10000) / 10;
            int sex = tabData.ID % 10;
            if (pageTemp == page && 
                player.MenPai == menpai && player.Sex == sex)
                return tabData;
        }
        return null;
    }

    /// <summary>
    /// Counts TaskList entries that are not the literal "Nil"; a row with "Nil" in two of four
    /// slots yields 2.
    /// </summary>
    private int GetTaskItemCount(Tab_VipHaoLi vData)
    {
        int ret = 0;
        for (int i = 0; i < vData.TaskList.Count; i++)
        {
            if (vData.TaskList[i] != "Nil")
            {
                ret++;
            }
        }
        return ret;
    }

    private void ShowPage(int page)
    {
        // Compared before m_StageIndex is overwritten. It decides whether the task scroll resets
        // and whether the model is rebuilt.
        bool pageChanged = page != m_StageIndex;
        m_StageIndex = page;

        SMDVipHaoliData vipHaoliData;
        int taskItemCount;
        int finishTaskCount;
        bool bFakeObj;

        for (int i = 1; i < 8; i++)
        {
            m_Title[i - 1].SetActive(page == i);
        }
        m_LeftTitle_V6.SetActive(page == 1);
        m_LeftTitle_Other.SetActive(page != 1);

        // Every later step reads this row, so the table must hold a row for this page and the
        // player's MenPai and Sex.
        m_TabVipHaoLiData = GetTableItem(page);

        for (int i = 0; i < m_RewardItems.Length; i++)
        {
            CItem cItem = new CItem();
            cItem.ItemId = m_TabVipHaoLiData.ItemIdList[i];
            cItem.ItemCount = m_TabVipHaoLiData.NumberList[i];
            UIItemCtrl uiItem = CheckAndAddComp<UIItemCtrl>(m_RewardItems[i]);
            uiItem.ChangeItem(cItem, Utils.GetBitNumOfItemShowTypeList((int)ItemShowType.ItemShowType_VipLuxuryGifts));
            uiItem.SetBtnOnClickNoneBtnAndNoneGetPath();
        }
        // Regrid, then reset the scroll so the six slots line up from the start after their
        // contents change.
        m_RewardsGrid.Reposition();
        m_RewardsScrollView.ResetPosition();

        // A negative Power hides the combat display; zero or more is shown as is.
        if(m_TabVipHaoLiData.Power < 0)
        {
            m_combatPowerRoot.SetActive(false);
        }
        else
        {
            m_combatPowerRoot.SetActive(true);
            m_combatShow.SetCombat(m_TabVipHaoLiData.Power);
        }

        vipHaoliData = GameManager.gameManager.PlayerDataPool.VipHaoliData;
        taskItemCount = GetTaskItemCount(m_TabVipHaoLiData);
        finishTaskCount = 0;
        // Counts tasks at status 2 among the first taskItemCount server entries, stopping early if
        // this stage's server list is shorter than the table's.
        for (int i = 0; i < taskItemCount; i++)
        {
            if (i >= vipHaoliData.Data[page - 1].TaskList.Count)
                break;
            if (vipHaoliData.Data[page - 1].TaskList[i].Status == 2)
                finishTaskCount++;
        }
        // The task panel shows only on stages after the first, only on the player's current stage,
        // and only while some task is not at status 2. For example, page 3 with CurrentStage 3 and
        // one of three tasks at status 2 gives 1 < 3, so tasks show; with all three at status 2
        // the claim area shows instead.
        m_RightBg2.SetActive(page > 1 && finishTaskCount < taskItemCount && page == vipHaoliData.CurrentStage);
        m_RightBg1.SetActive(!m_RightBg2.activeSelf);
        m_LeftArrow.SetActive(page > 1);
        // The right arrow shows while page <= CurrentStage. With CurrentStage 4 the player can
        // page up to 5, and never past 7.
        m_RightArrow.SetActive(page < 7 && page <= vipHaoliData.CurrentStage);
        // Moves the current-page marker under child page - 1 of the page group; false keeps its
        // local offset rather than its world position.
        m_CurPageTag.transform.SetParent(m_PageGroup.transform.GetChild(page - 1), false);


        if (m_RightBg2.activeSelf)
        {
            bool needCloseScrollView = false;
            // Table slot i drives m_TaskItems[i]. Any "Nil" slot hides that row and turns off
            // scrolling for the whole list.
            for (int i = 0; i < m_TabVipHaoLiData.TaskList.Count; i++)
            {
                if (m_TabVipHaoLiData.TaskList[i] != "Nil")
                {
                    m_TaskItems[i].gameObject.SetActive(true);
                    m_TaskItems[i].Init(m_TabVipHaoLiData, page, i);
                }
                else
                {
                    m_TaskItems[i].gameObject.SetActive(false);
                    needCloseScrollView = true;
                }
            }

            m_TaskScrollView.enabled = !needCloseScrollView;

            // Grid and scroll reset only on a page change, so claiming a task reward on the same
            // page keeps the player's scroll position.
            if (pageChanged)
            {
                m_TaskGrid.Reposition();
                m_TaskScrollView.ResetPosition();
            }
            m_BtnLabel.transform.parent.gameObject.SetActive(false);
        }
        else
        {
            //重置提示字串
            if (m_StageIndex == 1)
            {
                // On stage 1 the VIP level decides the button. Below 6 it shows text 60000016, and
                // a click opens the acquire page; at 6 or more it offers a claim while
                // Data[0].Reward is unset.
                if (GameManager.gameManager.PlayerDataPool.VipLvl >= 6)
                {
                    if (!vipHaoliData.Data[0].Reward)
                    {
                        m_BtnLabel.transform.parent.gameObject.SetActive(true);
                        m_BtnLabel.text = StrDictionary.GetClientDictionaryString(60000014);
                    }
                    else
                    {
                        m_BtnLabel.transform.parent.gameObject.SetActive(false);
                    }
                    m_OtherTaskInfo.text = StrDictionary.GetClientDictionaryString(60000015);
                    m_OtherTaskInfo.gameObject.SetActive(true);
                    m_V6TaskInfo.gameObject.SetActive(false);
                }
                else
                {
                    m_BtnLabel.transform.parent.gameObject.SetActive(true);
                    m_BtnLabel.text = StrDictionary.GetClientDictionaryString(60000016);
                    m_V6TaskInfo.gameObject.SetActive(true);
                    m_OtherTaskInfo.gameObject.SetActive(false);
                }
            }
            else
            {
                m_V6TaskInfo.gameObject.SetActive(false);
                m_OtherTaskInfo.gameObject.SetActive(true);
                // Later stages: a set Reward flag on this stage hides the button. Otherwise the
                // button shows only if the previous stage's flag is set, so page 3 needs
                // Data[1].Reward before it can be claimed.
                if (vipHaoliData.Data[page - 1].Reward)
                {
                    m_OtherTaskInfo.text = StrDictionary.GetClientDictionaryString(60000015);
                    m_BtnLabel.transform.parent.gameObject.SetActive(false);
                }
                else if (!vipHaoliData.Data[page - 2].Reward)
                {
                    m_OtherTaskInfo.text = StrDictionary.GetClientDictionaryString(60000016);
                    m_BtnLabel.transform.parent.gameObject.SetActive(false);
                }
                else
                {
                    m_BtnLabel.transform.parent.gameObject.SetActive(true);
                    m_BtnLabel.text = StrDictionary.GetClientDictionaryString(60000014);
                }
            }
        }

        // ResPathList[0] of -1 selects the flat icon; any other value is a model resource shown
        // through the fake-object camera's render texture.
        bFakeObj = m_TabVipHaoLiData.ResPathList[0] != -1;
        UIChecker.SetActive(FakeTexture.gameObject, bFakeObj);
        UIChecker.SetActive(IconTexture.gameObject, !bFakeObj);
        if (bFakeObj)
        {
            FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjCam.targetTexture;
            // The model is built once, then rebuilt only when the page changes, so redraws of the
            // same page keep the existing model and its animation.
            if (FakeObj == null)
            {
                FakeObj = new FakeObject();
                FakeObj.initFakeObject(m_TabVipHaoLiData.ResPathList[0],
                    GameManager.gameManager.ActiveScene.FakeObjTrans,
                    GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1,
                    EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1,
                    MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);
                FakeObj.PlayLeisureAnim();
            }
            else if (pageChanged)
            {
                FakeObj.Destroy();
                FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjCam.targetTexture;
                FakeObj = new FakeObject();
                FakeObj.initFakeObject(m_TabVipHaoLiData.ResPathList[0],
                    GameManager.gameManager.ActiveScene.FakeObjTrans,
                    GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1,
                    EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1,
                    MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);
                FakeObj.PlayLeisureAnim();
            }
        }
        else
        {
            // The icon takes its size from the table, and its texture is queued for loading from
            // the Texture folder by IconPath.
            IconTexture.width = m_TabVipHaoLiData.IconWidth;
            IconTexture.height = m_TabVipHaoLiData.IconHeight;
            GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/" + m_TabVipHaoLiData.IconPath, IconTexture, null));
        }

        // The take button's red point is refreshed on every redraw from the shared red point
        // manager, not from this page's data.
        CheckRedPoint();
    }

    #region UIEventHandler
    private void OnClickClose()
    {
        UIManager.CloseUI(UIInfo.VipLuxuryGiftsPage);
    }

    /// <summary>
    /// On stage 1 below VIP level 6, a click opens the acquire page instead of asking the server;
    /// every other case sends Action 1 with the shown stage as Param.
    /// </summary>
    private void OnClickTake(GameObject go)
    {
        if (m_StageIndex == 1)
        {
            if (GameManager.gameManager.PlayerDataPool.VipLvl < 6)
            {
                UIManager.ShowUI(UIInfo.VipLxuryGiftAcquirePage);
            }
            else
            {
                CG_VipHaoli_Ask askMsg = new CG_VipHaoli_Ask();
                askMsg.Action = 1;
                askMsg.Param = m_StageIndex;
                NetworkSystem.Instance.SendMessage(askMsg);
                LogModule.DebugLog("CG_VipHaoli_Ask   Action = 1  Param = " + askMsg.Param);
            }
        }
        else
        {
            CG_VipHaoli_Ask askMsg = new CG_VipHaoli_Ask();
            askMsg.Action = 1;
            askMsg.Param = m_StageIndex;
            NetworkSystem.Instance.SendMessage(askMsg);
            LogModule.DebugLog("CG_VipHaoli_Ask   Action = 1  Param = " + askMsg.Param);
        }
    }

    private void OnClickLeft(GameObject go)
    {
        // Keeps paging at or above stage 1 even though the left arrow is already hidden there.
        if (m_StageIndex == 1)
            return;
        ShowPage(m_StageIndex - 1);
    }

    private void OnClickRight(GameObject go)
    {
        // Keeps paging at or below stage 7 even though the right arrow is already hidden there.
        if (m_StageIndex == 7)
            return;
        ShowPage(m_StageIndex + 1);
    }
    #endregion

    #region EventHandler
    private void OnEvent_RecvVipHaoliData()
    {
        // Full data arrived, so the view jumps to the server's current stage.
        ShowPage(GameManager.gameManager.PlayerDataPool.VipHaoliData.CurrentStage);
    }

    private void OnEvent_TakeVipHaoliTaskRewards(int taskIndex)
    {
        // The redraw reads pool data for the shown page, so it stays on the same page whatever
        // task index is reported.
        ShowPage(m_StageIndex);
    }

    private void OnEvent_TakeVipHaoliStageRewards(int stageIndex)
    {
        // Claiming stage 7 with Data[6].Reward set closes the panel; otherwise the claimed stage
        // is drawn, which also moves the view to it.
        if (stageIndex == 7 && GameManager.gameManager.PlayerDataPool.VipHaoliData.Data[6].Reward)
        {
            UIManager.CloseUI(UIInfo.VipLuxuryGiftsPage);
        }
        else
            ShowPage(stageIndex);
    }
    #endregion

    private void CheckRedPoint()
    {
        m_btnTakeRedPoint.SetActive(GameManager.gameManager.UpAndRedPointManager.CheckVIPHaoLiRedPoint());
    }
}
