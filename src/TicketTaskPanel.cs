/*
 * Builds a tabbed list of ticket tasks from the Tab_BlackCardTick table and shows each task's
 * reward items with a button that matches the player's status for it. TicketTaskPanel keeps the
 * current tab and fills the grid with one TicketTaskItem for each task whose ClassID equals that
 * tab. It caches these rows by task ID, so a reward event can update a single row. Each
 * TicketTaskItem reads the player's BlackCardData to pick its button, sends a "not completed"
 * click on to the matching game panel, and sends a claim request for an available task. The panel
 * also runs a countdown to the ticket end time, shows the ticket item count and lights a red point
 * on each tab that has a claimable task.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shark;
using Games.GlobeDefine;
using Games.Item;
using Games.Mission;
using Games.LogicObj;
using Games;

/// <summary>
/// One row of the ticket task list; its reward icons pass drags on to the parent panel's scroll
/// view, so the whole list scrolls from any row.
/// </summary>
public class TicketTaskItem : ComponentBase
{
    GameObject m_NotCompletedBtn;
    GameObject m_AvailableBtn;
    GameObject m_Received;
    UIGrid m_Grid;
    GameObject ItemCtrlPrefab;
    UILabel m_TaskDesc;
    UIScrollView m_ScrollView;
    Tab_BlackCardTick m_Data;
    GameObject itemRoot01;

    /// <summary>
    /// Set by Init and used to hand the parent's scroll view to each reward icon.
    /// </summary>
    TicketTaskPanel m_ParentPanel;

    void InitInspector()
    {
        // Slots are read by position, so the order of objects and labels in the attribute list
        // must match these indices.
        AttributeList tf = GetAttrList();
        m_NotCompletedBtn = tf.m_lstGameObj[0];
        ItemCtrlPrefab = tf.m_lstGameObj[1];
        m_AvailableBtn = tf.m_lstGameObj[2];
        m_Received = tf.m_lstGameObj[3];
        m_Grid = tf.m_lstGameObj[4].GetComponent<UIGrid>();
        m_ScrollView = tf.m_lstGameObj[5].GetComponent<UIScrollView>();
        m_TaskDesc = tf.m_lstLabel[0];
        UIEventListener.Get(m_NotCompletedBtn).onClick = OnClickNotCompleted;
        UIEventListener.Get(m_AvailableBtn).onClick = OnClickAvailable;
        // Created only once, so repeated setup keeps a single extra node, which is passed to the
        // grid helpers along with the grid.
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
    }

    public override void Awake()
    {
        InitInspector();
        OnEnable();
    }

    /// <summary>
    /// Must run after Awake, because it uses the grid, label and buttons that InitInspector
    /// assigned.
    /// </summary>
    public void Init(TicketTaskPanel parent, Tab_BlackCardTick data)
    {
        m_Data = data;
        m_TaskDesc.text = m_Data.Name;
        m_ParentPanel = parent;

        // Hides the reward icons left from the previous task before GetChild supplies objects for
        // this one.
        NGUITools.HideChildren(m_Grid, itemRoot01);
        //设置道具
        for (int i = 0; i < data.BonusIDList.Count; i++)
        {
            // A bonus ID of -1 marks an empty reward slot, and the count at the same index is then
            // ignored.
            if (data.BonusIDList[i] == -1)
            {
                continue;
            }
            GameObject tempObj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, ItemCtrlPrefab);
            UIItemCtrl itemCtrl = tempObj.CheckAndAddComp<UIItemCtrl>();
            CItem item = new CItem();
            item.ItemId = data.BonusIDList[i];
            item.ItemCount = data.BonusNumList[i];
            itemCtrl.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList(ItemShowType.BlackCardTaskAward));
            itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            itemCtrl.SetItemQuality();

            // Dragging a reward icon moves the parent panel's list rather than this row's own
            // scroll view.
            tempObj.GetComponent<UIDragScrollView>().scrollView = m_ParentPanel.ScrollView;
        }
        m_Grid.Reposition();

        m_ScrollView.ResetPosition();
        m_ScrollView.enabled = data.BonusNumList[0] > 4;

        // Stays 0 when the player's TicketBonus has no entry for this task, so the button shown
        // then is the one for whichever ETicketTaskStatus value equals 0.
        int status = 0;
        var blackCardData = GameManager.gameManager.PlayerDataPool.BlackCardData;
        for (int i = 0; i < blackCardData.TicketBonus.Count; i++)
        {
            if (blackCardData.TicketBonus[i].Id == data.ID)
            {
                status = blackCardData.TicketBonus[i].Status;
                break;
            }
        }
        // At most one status object is active; a status that matches none of the three values
        // leaves all of them hidden.
        m_NotCompletedBtn.SetActive(status == (int)ETicketTaskStatus.NotCompleted);
        m_AvailableBtn.SetActive(status == (int)ETicketTaskStatus.Available);
        m_Received.SetActive(status == (int)ETicketTaskStatus.Received);

    }

    // 点击直接跳转界面
    void OnClickNotCompleted(GameObject go)
    {
        // Class 1 and task 6002 return at once. The other classes first check a player level or a
        // function-open flag and show tip 3369 when that check fails. Otherwise they queue a
        // parameter for BlackCardUI, and for some targets for the target panel too, before showing
        // the target panel.
        if (m_Data.ClassID == 1) //在线装备，不可跳转
        {
            return;
        }
        if (m_Data.ID == 6002) //七天登陆打开此界面
        {
            return;
        }
        if (m_Data.ClassID == 2) // 锻造
        {
            // Forging needs player level 100 or higher.
            if (GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level < 100)
            {
                MessageTipManager.ShowTips(3369);
                return;
            }
            UIManager.AddCacheUIInfoToUI(UIInfo.BlackCardUI, 202);
            UIManager.AddCacheUIInfoToUI(UIList.eUIName.EquipForgePanel, 3);
            UIManager.ShowUI(UIList.eUIName.EquipForgePanel);
        }
        else if (m_Data.ClassID == 3) //竞技
        {
            if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)eFunctionOpenType.FunctionOpen_HeroAward))
            {
                MessageTipManager.ShowTips(3369);
                return;
            }
            UIManager.AddCacheUIInfoToUI(UIInfo.BlackCardUI, 203);
            UIManager.AddCacheUIInfoToUI(UIList.eUIName.ArenaPanel, 4);
            UIManager.ShowUI(UIList.eUIName.ArenaPanel);
        }
        else if (m_Data.ClassID == 4) //英雄谷
        {
            if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)eFunctionOpenType.FunctionOpen_HeroAward))
            {
                MessageTipManager.ShowTips(3369);
                return;
            }
            UIManager.AddCacheUIInfoToUI(UIInfo.BlackCardUI, 204);
            UIManager.ShowUI(UIList.eUIName.ArenaPanel);
        }
        else if (m_Data.ClassID == 5) // 深渊
        {
            if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)eFunctionOpenType.FunctionOpen_Dungeon_RemoteHell))
            {
                MessageTipManager.ShowTips(3369);
                return;
            }
            UIManager.AddCacheUIInfoToUI(UIInfo.BlackCardUI, 205);
            UIManager.ShowUI(UIList.eUIName.TranslateCopyPanel);
        }
        else if (m_Data.ClassID == 6) // 首充或单笔充值 
        {
            UIManager.AddCacheUIInfoToUI(UIInfo.BlackCardUI, 206);
            if (m_Data.ID == 6001)
            {
                if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)eFunctionOpenType.FunctionOpen_ACT_WindfallFirstPay))
                {
                    MessageTipManager.ShowTips(3369);
                    return;
                }
                UIManager.ShowUI(UIList.eUIName.FirstRechargePanel);
            }
            else if (m_Data.ID == 6002)
            {
            }
            else if (m_Data.ID == 6003)
            {
                UIManager.ShowUI(UIList.eUIName.SpLotteryPanel);
            }
            else if (m_Data.ID == 6004)
            {
                UIManager.ShowUI(UIList.eUIName.GoldHandsPanel);
            }
            else if (m_Data.ID == 6005)
            {
                UIManager.AddCacheUIInfoToUI(UIList.eUIName.ComPayPanel, (int)EPayType.EPayType_Sale17028);
                // Once the pay panel is shown, the callback fires Event_SwitchPanel.
                UIManager.ShowUI(UIList.eUIName.ComPayPanel, (bSync, vParam) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                });
            }
            else if (m_Data.ID == 6006)
            {
                UIManager.AddCacheUIInfoToUI(UIList.eUIName.ComPayPanel, (int)EPayType.EPayType_DayBoonProjePay);
                UIManager.ShowUI(UIList.eUIName.ComPayPanel, (bSync, vParam) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                });
            }
            else if (m_Data.ID == 6007)
            {
                UIManager.AddCacheUIInfoToUI(UIList.eUIName.ComPayPanel, (int)EPayType.EPayType_SingleCharge);
                UIManager.ShowUI(UIList.eUIName.ComPayPanel);
            }
        }
    }
    //领取任务奖励
    void OnClickAvailable(GameObject go)
    {
        // Action 2 with the task ID as Param is the claim request. The row's buttons change only
        // when OnEvent_BlackCard_GetTaskRewards runs, not here.
        CG_BlackCard_Ask msg = new CG_BlackCard_Ask();
        msg.Action = 2;
        msg.Param = m_Data.ID;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// Switches this row from the claim button to the received marker.
    /// </summary>
    public void OnEvent_BlackCard_GetTaskRewards()
    {
        m_AvailableBtn.SetActive(false);
        m_Received.SetActive(true);
    }
}


/// <summary>
/// Panel that hosts the ticket task tabs; it holds the current tab, the row cache keyed by task ID
/// and the countdown timer.
/// </summary>
public class TicketTaskPanel : ComponentBase
{
    GameObject TaskItemPrefab;
    UIScrollView m_ScrollView;
    UIGrid m_Grid;
    UIScrollView m_TabScrollView;
    UILabel m_TicketCount;
    UILabel m_TimeLable;
    GameObject itemRoot01;


    /// <summary>
    /// Exposed so each TicketTaskItem can attach its reward icons to this list's scroll view.
    /// </summary>
    public UIScrollView ScrollView { get { return m_ScrollView; } }

    void InitInspector()
    {
        AttributeList tf = GetAttrList();
        TaskItemPrefab = tf.m_lstGameObj[0];
        m_ScrollView = tf.m_lstGameObj[1].GetComponent<UIScrollView>();
        m_Grid = tf.m_lstGameObj[2].GetComponent<UIGrid>();
        m_TabScrollView = tf.m_lstGameObj[3].GetComponent<UIScrollView>();
        m_TicketCount = tf.m_lstLabel[0];
        m_TimeLable = tf.m_lstLabel[1];
        // Attribute objects 4 through 9 are the six tab red points, stored at indices 0 to 5 and
        // hidden until CheckRedPoint runs.
        for (int i = 4; i < 10; i++)
        {
            m_RedPoints[i - 4] = tf.m_lstGameObj[i];
            m_RedPoints[i - 4].SetActive(false);
        }
        // Buttons 0 to 5 select tabs 1 to 6, and button 6 opens the help text.
        tf.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickTab1));
        tf.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickTab2));
        tf.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickTab3));
        tf.m_lstUIButton[3].onClick.Add(new EventDelegate(OnClickTab4));
        tf.m_lstUIButton[4].onClick.Add(new EventDelegate(OnClickTab5));
        tf.m_lstUIButton[5].onClick.Add(new EventDelegate(OnClickTab6));
        tf.m_lstUIButton[6].onClick.Add(new EventDelegate(OnClickNote));
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        m_Str1 = StrDictionary.GetClientDictionaryString(2003107);

    }
    public override void Awake()
    {
        InitInspector();
        // Awake calls OnEnable itself, which fills the list and starts the timer; the timerID
        // check in OnEnable stops a later OnEnable from creating a second timer.
        OnEnable();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Removes the countdown timer when the object is destroyed.
        OnDisable();
    }

    public override void OnEnable()
    {
        TaskItemPrefab.SetActive(false);
        UpdateList();
        if (timerID < 0)
        {
            // CountDown is also called directly, so the label is filled at once instead of after
            // the first tick.
            timerID = TimerManager.Inst.CreateTimer(0, 1, -1, false, CountDown, null, null, null);
            CountDown(null);
        }

        // Shows how many of item 105102049 the backpack holds.
        m_TicketCount.text = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(105102049).ToString();

        CheckRedPoint();
    }

    public override void OnDisable()
    {
        // Resetting timerID to -1 lets the next OnEnable create a fresh timer.
        TimerManager.Inst.RemoveTimer(timerID);
        timerID = -1;
    }
    void OnClickClose()
    {
        SetRootObjActive(false);
    }

    void OnClickTab1()
    {
        m_CurTabIndex = 1;
        UpdateList();
    }
    void OnClickTab2()
    {
        m_CurTabIndex = 2;
        UpdateList();
    }
    void OnClickTab3()
    {
        m_CurTabIndex = 3;
        UpdateList();
    }
    void OnClickTab4()
    {
        m_CurTabIndex = 4;
        UpdateList();
    }
    void OnClickTab5()
    {
        m_CurTabIndex = 5;
        UpdateList();
    }
    void OnClickTab6()
    {
        m_CurTabIndex = 6;
        UpdateList();
    }
    void OnClickNote()
    {
        // The help text uses entry 1 of the title and content lists of UI info 1645.
        Tab_UIInfo tab = DataInstance<Tab_UIInfo>.Instance.GetDataById(1645);
        string title = StrDictionary.GetClientDictionaryString(tab.MoreInfoTitleIdList[1]);
        string desc = StrDictionary.GetClientDictionaryString(tab.MoreInfoContentIdList[1]);
        HelpTipsUI.OpenWaitBox(desc, title, NGUIText.Alignment.Left);
    }

    //重刷列表，主要用于页签切换
    public void UpdateList()
    {
        // The cache is rebuilt for the current tab only, so reward events for other tabs find no
        // row here.
        m_ItemList.Clear();
        List<Tab_BlackCardTick> ticketTasks = DataInstance<Tab_BlackCardTick>.Instance.ListData;
        NGUITools.HideChildren(m_Grid, itemRoot01);
        for (int i = 0; i < ticketTasks.Count; i++)
        {
            Tab_BlackCardTick data = ticketTasks[i];
            if (data.ClassID != m_CurTabIndex)
            {
                continue;
            }
            GameObject itemObj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, TaskItemPrefab);
            TicketTaskItem item = itemObj.CheckAndAddComp<TicketTaskItem>();
            item.Init(this, data);
            // Keyed by task ID; a duplicate ID on the same tab overwrites the earlier row in the
            // cache.
            m_ItemList[data.ID] = item;
        }
        m_Grid.Reposition();

        m_ScrollView.ResetPosition();
    }

    public void OnEvent_BlackCard_GetTaskRewards(int id)
    {
        // The tab check uses the BlackCardTick ClassID for this id, the same field
        // that was used to build the list.
        Tab_BlackCardTick cell = DataInstance<Tab_BlackCardTick>.Instance.GetDataById(id);

        // Only rows of the visible tab are in the cache, so a reward for another tab only
        // refreshes the count and the red points.
        if (cell != null && cell.ClassID == m_CurTabIndex)
        {
            TicketTaskItem card;
            if (m_ItemList.TryGetValue(id, out card))
                card.OnEvent_BlackCard_GetTaskRewards();
        }
        m_TicketCount.text = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(105102049).ToString();

        CheckRedPoint();
    }

    /// <summary>
    /// -1 means no timer is running, and OnEnable creates one only then.
    /// </summary>
    int timerID = -1;
    //倒计时显示
    public void CountDown(object obj)
    {
        DateTime time = GameManager.gameManager.ServerCfg.BlackCardTicketEndTime;

        DateTime now = ServerTimeHelper.GetCurDateTime();
        // Once the end time has passed, the label is no longer updated and keeps its last text.
        if (now < time)
        {
            TimeSpan span = time - now;
            if (span.Days > 0)
            {
                // Example: 1 day, 2 hours, 3 minutes and 4 seconds left gives m_Str1, then 1,
                // Utils.Day, 2, Utils.Hour, 3, Utils.Minute, 4, Utils.Second. With zero days, the
                // day part is dropped.
                m_TimeLable.text = m_Str1 + span.Days + Utils.Day + span.Hours + Utils.Hour + span.Minutes + Utils.Minute + span.Seconds + Utils.Second;
            }
            else
            {
                m_TimeLable.text = m_Str1 + span.Hours + Utils.Hour + span.Minutes + Utils.Minute + span.Seconds + Utils.Second;
            }
        }
    }
    //聚焦页签
    public void FocusOnTab(int tab)
    {
        // tab is 1-based, so tab 1 maps to button 0; the toggle is set before the list is rebuilt.
        GetAttrList().m_lstUIButton[tab - 1].gameObject.GetComponent<UIToggle>().Set(true, true);
        m_CurTabIndex = tab;
        UpdateList();
        if (tab == 6)
        {
            // For tab 6, the tab strip is moved 120 units along negative x.
            m_TabScrollView.MoveRelative(new Vector3(-120, 0, 0));
        }
    }

    /// <summary>
    /// One red point per tab, filled by InitInspector from attribute objects 4 to 9.
    /// </summary>
    GameObject[] m_RedPoints = new GameObject[6];
    public void CheckRedPoint()
    {
        // All points are cleared first, so a tab with no claimable task loses its point.
        for (int i = 0; i < m_RedPoints.Length; i++)
        {
            m_RedPoints[i].SetActive(false);
        }

        SMDBlackCardData cardData = GameManager.gameManager.PlayerDataPool.BlackCardData;
        for (int i = 0; i < cardData.TicketBonus.Count; i++)
        {
            if (cardData.TicketBonus[i].Status == (int)ETicketTaskStatus.Available)
            {
                // The thousands digit of a task ID picks the tab: task 6002 gives 6002 / 1000 - 1
                // = 5, which is the sixth red point.
                int index = cardData.TicketBonus[i].Id / 1000 - 1;
                m_RedPoints[index].SetActive(true);
            }
        }
    }
    //缓存的BlackCardItem
    Dictionary<int, TicketTaskItem> m_ItemList = new Dictionary<int, TicketTaskItem>();
    string m_Str1;
    /// <summary>
    /// Starts on tab 1 and is changed by the tab buttons and by FocusOnTab.
    /// </summary>
    int m_CurTabIndex = 1;
}
