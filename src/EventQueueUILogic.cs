/*
 * Shows a row of up to ten event items fed from the function event manager's cache queue, plus a
 * single pop-up panel for events taken from a second queue. Each Update dequeues at most one
 * cached event: types already in the manager's wait list update that entry, and the rest go to
 * AddFuncEvent, which fills the next free slot or passes the event to the wait list when all slots
 * are taken. Removing an item through FindEventUint and FindMove shifts the later items left, then
 * either refills the freed item with the next waiting event or keeps its object in m_CacheList for
 * reuse. The pop-up takes its next event only while m_bIsDone is true, and CloseNewEventPanel sets
 * it again. Handlers for four manager events are registered in OnEnable and removed in OnDisable.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using Shark;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Item;
using Games;
using Games.ImpactModle;

public class EventQueueUILogic : ComponentBase
{
    /// <summary>
    /// Number of slots in m_CurArr; once this many are shown, AddFuncEvent sends further events to
    /// the manager's wait list.
    /// </summary>
    const int MAX_EVENT_NUM = 10;
    /// <summary>
    /// Event type that CheckPkState passes to FindEventUint when both the PK value and the impact's
    /// overlay count are zero.
    /// </summary>
    const int PK_FLAG_EVENT_TYPE = 2;
    /// <summary>
    /// Impact id searched for in the player's impact list by IsHaveTianQianBuff and CheckPkState.
    /// </summary>
    const int ILL_FLAG_BUFF_ID = 9998;
    const int GUAJI_ITEM_ID = 102400001;
    const int GUAJI_SHOP_ITEM_ID = 103500006;
    const int BASIC_MEDICINE_ITEM_ID = 102000004;
    const int ACTIVITY_FIND_ITEM_ID = 107001200;
    const int KNOWLEDGE_QUESTION_ITEM_ID = 150000007;
    const int TUN_BAG_ITEM_ID = 112001043;
    const int VIP_HINT_ICON_ID = 103100004;
    const int GUILD_DEFEND_ACTIVITY_ID = 43;
    const int GUILD_INVEST_ACTIVITY_ID = 23;
    const int GUILD_PROSPERITY_ACTIVITY_ID = 24;
    const int OLD_GUILD_BATTLE_ACTIVITY_ID = 28;
    const int GUILD_BATTLE_ACTIVITY_ID = 29;
    const int SCENE_TYPE_GUILD = 3;
    const int ACTIVITY_WND_ID = 142;

    public Transform m_EventParent;
    /// <summary>
    /// Shown items, packed from index 0 with nulls after them. GetArrLength counts the non-null
    /// entries, so its result is also the first free index only while this packing holds, which
    /// FindMove keeps by shifting items left.
    /// </summary>
    EventItem[] m_CurArr;
    /// <summary>
    /// Objects freed by FindMove; AddFuncEvent takes from here before it takes a new child of
    /// m_EventParent.
    /// </summary>
    List<GameObject> m_CacheList;
    Vector3 m_FromPos;
    Vector3 m_UnitPos;
    /// <summary>
    /// Reassigned from the manager on every Update, so Dequeue here removes the event from the
    /// manager's own queue.
    /// </summary>
    Queue<EventUnit> m_CacheEventQueue;
    /// <summary>
    /// Show-type value passed to m_EventItemCtrl.ChangeItem when the pop-up icon is set.
    /// </summary>
    int m_BitNum;
    /// <summary>
    /// Root of the pop-up; InitNewEventPanel activates it when an event is dequeued and hides it
    /// once the new-event queue is empty.
    /// </summary>
    GameObject m_NewEvent;
    public UIItemCtrl m_EventItemCtrl;
    public UILabel m_TitleLabel;
    public UILabel m_BtnName;
    public GameObject m_Btn;//BUtton点击响应
    public UILabel m_Title2Label;
    GameObject m_Effect = null;

    /// <summary>
    /// Event shown in the pop-up, or null when there is none. The button handlers read it,
    /// CloseNewEventPanel clears it, and CheckTunShiEvent uses it to choose between replacing and
    /// queueing.
    /// </summary>
    public EventUnit m_EventData;

    public override void Awake()
    {
        // InitVariables has to come first because it creates m_CurArr, which the loop below and
        // every later method index into.
        InitVariables();
        InitAttr();
        for (int i = 0; i < m_CurArr.Length; i++)
        {
            m_CurArr[i] = null;
        }
        
        // While the main player is alive, any shown Event_Flags item is removed; Update also drops
        // new flags events in that state.
        if (!Singleton<ObjManager>.Instance.MainPlayer.IsDie())
        {
            FindEventUint((int)EEventType.Event_Flags);
        }

        GameManager.gameManager.FuncEventManager.CheckNewEventQueue(true);

        OnEnable();

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    void InitVariables()
    {
        m_CurArr = new EventItem[MAX_EVENT_NUM];
        m_CacheList = new List<GameObject>();
        m_FromPos = new Vector3(60, 0, 0);
        m_UnitPos = new Vector3(60, 0, 0);
    }

    void InitAttr()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)GameItemShowType.RaidPanel_UI);
        m_NewEvent = transform.Find("EventPanel").gameObject;
        // Both paths must exist under this transform, since reading .gameObject from a missing
        // Transform throws.
        m_Effect = transform.Find("EventPanel/Anchor/BackGround/Item/Effect").gameObject;
        // The list indexes fix the prefab layout: object 0 is the item parent, object 1 holds the
        // item control and object 2 is the button; labels 0, 1 and 2 are the title, the button
        // name and the second title.
        AttributeList attrList = GetAttrList();
        List<UILabel> labelList = attrList.m_lstLabel;
        m_EventParent = attrList.m_lstGameObj[0].transform;
        m_EventItemCtrl = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[1]);
        m_TitleLabel = labelList[0];
        m_BtnName = labelList[1];
        m_Btn = attrList.m_lstGameObj[2];
        m_Title2Label = labelList[2];
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseNewEventPanel));
        
    }

    public override void Update()
    {
        // Takes at most one event per call, so a burst of cached events is spread over several
        // updates.
        m_CacheEventQueue = GameManager.gameManager.FuncEventManager.CacheEventQueue;
        if (m_CacheEventQueue != null && m_CacheEventQueue.Count > 0)
        {
            EventUnit vEvent = m_CacheEventQueue.Dequeue();
            // A type that is already waiting updates its wait-list entry instead of taking a slot.
            if (GameManager.gameManager.FuncEventManager.IsContainsWaitList(vEvent.EventType))
            {
                GameManager.gameManager.FuncEventManager.UpdateWaitListe(vEvent);
            }
            else
            {
                // Returning here also skips the pop-up check at the end for this call.
                if (!Singleton<ObjManager>.Instance.MainPlayer.IsDie() && vEvent.EventType==(int)EEventType.Event_Flags)
                {
                    GameManager.gameManager.FuncEventManager.RemoveCurList((int)EEventType.Event_Flags);
                    return;
                }

                // A mail event is shown only if at least one mail has state 1 or 2, and break
                // makes sure it is added once; otherwise the event is dropped.
                if (vEvent.EventType == (int)EEventType.Event_Mail)
                {
                    for (int i = 0; i < GameManager.gameManager.PlayerDataPool.Mails.Count; i++)
                    {
                        SMDMailData mail = GameManager.gameManager.PlayerDataPool.Mails[i];
                        if (mail.MailState == 2 | mail.MailState == 1)
                        {
                            AddFuncEvent(vEvent);
                            break;
                        }
                    }
                }
                else
                {
                    AddFuncEvent(vEvent);
                }
            }
        }

        // The next pop-up event is taken only after CloseNewEventPanel has set m_bIsDone for the
        // previous one.
        if (m_bIsDone == true)
        {
            InitNewEventPanel();
        }
    }

    public override void OnEnable()
    {
        // The same four method groups are passed to UnRegisterEvent in OnDisable, so each
        // registration can be matched there.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_FindEventUnit, FindEventUint);
        CEventManager.Instance.RegisterEvent<EventUnit>(EEventType.Event_UpdateCurEvent, UpdateCurEvent);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CheckPkState, CheckPkState);
        CEventManager.Instance.RegisterEvent<EventUnit>(EEventType.Event_CheckTunShiEvent, CheckTunShiEvent);
        if (!Singleton<ObjManager>.Instance.MainPlayer.IsDie())
        {
            FindEventUint((int)EEventType.Event_Flags);
        }
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_FindEventUnit, FindEventUint);
        CEventManager.Instance.UnRegisterEvent<EventUnit>(EEventType.Event_UpdateCurEvent, UpdateCurEvent);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CheckPkState, CheckPkState);
        CEventManager.Instance.UnRegisterEvent<EventUnit>(EEventType.Event_CheckTunShiEvent, CheckTunShiEvent);
    }

    public override void OnDestroy()
    {
        // Handlers are unregistered before the arrays are nulled, so no manager event reaches this
        // object after destruction.
        OnDisable();
        m_EventParent = null;
        m_CurArr = null;
        m_CacheList = null;
        m_CacheEventQueue = null;
    }

    void CheckTunShiEvent(EventUnit vEvent)
    {
        // With no pop-up open, the event is queued. If the pop-up shows a TunBag event, its data
        // is replaced in place, so its button acts on the newer data. If another event is showing,
        // the new one is queued only when the new-event queue is empty; otherwise it is dropped.
        if (m_EventData == null) {
            GameManager.gameManager.FuncEventManager.AddNewEventQueue(vEvent);
        } else {
            if (m_EventData.EventType == (int)EEventType.Event_TunBag) {
                m_EventData = vEvent;
            } else {
                if (GameManager.gameManager.FuncEventManager.NewCacheEventQueue.Count == 0) {
                    GameManager.gameManager.FuncEventManager.AddNewEventQueue(vEvent);
                }
            }
        }
    }

    void CheckPkState()
    {
        // illCount stays 0 when the impact is absent, and the last matching entry wins. Example:
        // PkValue 0 with no impact removes shown type-2 items; PkValue 0 with the impact at
        // overlay count 3 removes nothing.
        Int32 pkVal = GameManager.gameManager.PlayerDataPool.PkValue;
        Int32 illCount = 0;
        if (IsHaveTianQianBuff())
        {
            List<ClientImpactInfo> playerbufflist = GameManager.gameManager.PlayerDataPool.ClientImpactInfo;
            if (playerbufflist.Count > 0)
            {
                for (int j = 0; j < playerbufflist.Count; ++j)
                {
                    ClientImpactInfo buffdata = playerbufflist[j];
                    if (buffdata.ImpactId == ILL_FLAG_BUFF_ID)
                    {
                        illCount = buffdata.OverLayCount;
                    }
                }
            }
        }
        if ((pkVal == 0) && (illCount == 0))
        {
            FindEventUint(PK_FLAG_EVENT_TYPE);
        }
    }

    bool IsHaveTianQianBuff()
    {
        List<ClientImpactInfo> playerbufflist = GameManager.gameManager.PlayerDataPool.ClientImpactInfo;
        if (playerbufflist.Count > 0)
        {
            for (int j = 0; j < playerbufflist.Count; ++j)
            {
                ClientImpactInfo buffdata = playerbufflist[j];
                if (buffdata.ImpactId == ILL_FLAG_BUFF_ID)
                {
                    return true;
                }
            }
        }
        return false;
    }

    void UpdateCurEvent(EventUnit vData)
    {
        // Replaces the data of the first shown item whose type matches, keeping that item's slot
        // index; if no item matches, nothing changes.
        int curLen = GetArrLength();
        for (int i = 0; i < curLen; i++)
        {
            GameObject itemObj = m_CurArr[i].gameObject;
            EventItem eventItem = CheckAndAddComp<EventItem>(itemObj);
            if (eventItem.EventData.EventType == vData.EventType)
            {
                eventItem.InitItem(vData, i);
                return;
            }
        }
    }

    void AddFuncEvent(EventUnit vData)//显示悬浮窗口，并添加事件
    {

        //添加活动

        int curLen = GetArrLength();
        // Because m_CurArr is packed, curLen is the first free slot.
        if (curLen < MAX_EVENT_NUM)
        {
            GameObject Item;
            if (m_CacheList != null && m_CacheList.Count > 0)
            {
                Item = m_CacheList[0];
                m_CacheList.RemoveAt(0);
            }
            else
            {
                // With the cache empty, the parent must have a child at index curLen.
                Item = m_EventParent.GetChild(curLen).gameObject;
            }
            
            EventItem eventItem = CheckAndAddComp<EventItem>(Item);
            eventItem.InitItem(vData, curLen);
            m_CurArr[curLen] = eventItem;
            // Also recorded in the manager's CurEventList, from which FindMove later removes it by
            // type.
            GameManager.gameManager.FuncEventManager.CurEventList.Add(vData);
            eventItem.StartMove();
        }
        else
        {
            // Full: the event waits in the manager, and FindMove hands it to a freed item later.
            GameManager.gameManager.FuncEventManager.AddWaitEventList(vData);
        }
        return;
    }

    /// <summary>
    /// Counts non-null slots; while the array is packed this equals the index of the first empty
    /// slot.
    /// </summary>
    int GetArrLength()
    {
        int n = 0;
        for (int i = 0; i < m_CurArr.Length; i++)
        {
            if (m_CurArr[i] != null)
            {
                n++;
            }
        }

        return n;
    }

    void FindEventUint(int nType) //查找主界面某个事件标志
    {
        int curLen = GetArrLength();

        if (curLen > 0)
        {
            // curLen is read once; after FindMove removes an item and shifts the rest left, later
            // indexes can be null, which the null check skips.
            for (int i = 0; i < curLen; ++i)
            {
                EventItem item = m_CurArr[i];
                if (item != null)
                {
                    if (item.EventData != null && item.EventData.EventType == nType)
                    {
                        FindMove(i);
                    }
                }
            }
        }
    }

    void FindMove(int nIndex)
    {
        int curLen = GetArrLength();

        if (nIndex > curLen)
        {
            return;
        }

        // Lets StartMove begin from the slot where the removal happened.
        m_Index = nIndex;
        EventItem item = m_CurArr[nIndex];
        // With events waiting, the removed item's object is kept. Later items shift left and the
        // item goes to the last occupied slot with the next waiting event, so the count does not
        // change. Example: four shown, remove index 1: items 2 and 3 move to 1 and 2, and the old
        // item 1 takes slot 3.
        if (GameManager.gameManager.FuncEventManager.WaitEventQueue.Count > 0)
        {

            GameManager.gameManager.FuncEventManager.RemoveCurList(item.EventData.EventType);
            item.UpdateIndex(-1);
            item.m_Effect.EffectInactive();
            for (int i = nIndex; i < (curLen - 1); ++i)
            {
                m_CurArr[i] = m_CurArr[i + 1];
                m_CurArr[i].UpdateIndex(i);
            }

            EventUnit vData = GameManager.gameManager.FuncEventManager.DequeueWaitEventList();
            GameManager.gameManager.FuncEventManager.CurEventList.Add(vData);
            m_CurArr[curLen - 1] = item;
            item.InitItem(vData, curLen - 1);
            StartMove();
        }
        else
        {
            // With nothing waiting, the item is cleared and its object cached, and the last slot
            // is nulled after the shift. Example: three shown, remove index 0: items 1 and 2 move
            // to 0 and 1, and slot 2 becomes null, leaving a count of 2.
            GameManager.gameManager.FuncEventManager.RemoveCurList(item.EventData.EventType);
            item.ClearUp();
            m_CacheList.Add(item.gameObject);

            for (int i = nIndex; i < (curLen - 1); ++i)
            {
                m_CurArr[i] = m_CurArr[i + 1];
                m_CurArr[i].UpdateIndex(i);
            }
            m_CurArr[curLen - 1] = null;

            StartMove();
        }
    }

    /// <summary>
    /// Index used by StartMove; it is -1 until FindMove sets it, and StartMove is only called from
    /// FindMove after that assignment.
    /// </summary>
    int m_Index = -1;
    /// <summary>
    /// Starts movement only for the item at m_Index, then advances m_Index; it does nothing once
    /// m_Index reaches the shown count. Example: removing the last of three items leaves a count of
    /// 2 and m_Index 2, so nothing moves.
    /// </summary>
    void StartMove()
    {
        int curLen = GetArrLength();

        if (m_Index < curLen)
        {
            CheckAndAddComp<EventItem>(m_CurArr[m_Index].gameObject).StartMove();
            m_Index++;
        }
        else
        {
            return;
        }
    }

    //---------------------------------------------------------------
    bool m_bIsDone = true;
    /// <summary>
    /// m_bIsDone starts true. When the new-event queue has an entry, this clears the flag, dequeues
    /// one event and fills the pop-up by type, so Update takes no further event until
    /// CloseNewEventPanel sets the flag again. When the queue is empty, the pop-up is hidden.
    /// </summary>
    void InitNewEventPanel()
    {
        if (GameManager.gameManager.FuncEventManager.NewCacheEventQueue.Count > 0)
        {
            m_bIsDone = false;
            EventUnit vEvent = GameManager.gameManager.FuncEventManager.NewCacheEventQueue.Dequeue();
            if (!m_NewEvent.activeSelf)
            {
                m_NewEvent.SetActive(true);
            }
            m_EventData = vEvent;

            CItem item = new CItem();
            switch (vEvent.EventType)
            {
                case (int)EEventType.Event_GuaJi:
                    item.ItemId = GUAJI_ITEM_ID;
                    m_BtnName.text = StrDictionary.GetClientDictionaryString(1662234);
                    m_TitleLabel.text = StrDictionary.GetClientDictionaryString(1662235);
                    m_Title2Label.text = StrDictionary.GetClientDictionaryString(1662236);
                    UIEventListener.Get(m_Btn).onClick = GuaJiBtnOnClick;
                    break;
                case (int)EEventType.Event_Medicine:
                    item.ItemId = BASIC_MEDICINE_ITEM_ID;
                    m_BtnName.text = StrDictionary.GetClientDictionaryString(1662237);
                    m_TitleLabel.text = StrDictionary.GetClientDictionaryString(1662238);
                    m_Title2Label.text = StrDictionary.GetClientDictionaryString(1662239);
                    UIEventListener.Get(m_Btn).onClick = BuyMedicineBtnOnClick;
                    break;
                case (int)EEventType.Event_ShouHu:
                    // This case uses the event's own id as the icon item; RenewShouHuBtnOnClick
                    // reads it back from m_EventItemCtrl.Item.
                    item.ItemId = vEvent.nIndexShouhu;
                    item.ActiveTime = 0;
                    m_BtnName.text = StrDictionary.GetClientDictionaryString(1662150);
                    m_Title2Label.text = "";
                    m_TitleLabel.text = StrDictionary.GetClientDictionaryString(1662240);
                    UIEventListener.Get(m_Btn).onClick = RenewShouHuBtnOnClick;
                    break;
                case (int)EEventType.Event_Activity:
                    Shark.Tab_ActivityBase vData = DataInstance<Shark.Tab_ActivityBase>.Instance.GetDataById(vEvent.AcitivityID);
                    // The labels, icon and handler are set only when the activity table has a row
                    // for this id.
                    if (vData != null)
                    {
                        item.ItemId = vData.icon;
                        m_BtnName.text = StrDictionary.GetClientDictionaryString(1662025);


                        m_TitleLabel.text = vData.Name;
                        m_Title2Label.text = StrDictionary.GetClientDictionaryString(1662241);
                        if (vEvent.AcitivityID == GUILD_DEFEND_ACTIVITY_ID)
                        {
                            m_Title2Label.text = StrDictionary.GetClientDictionaryString(1662242);
                        }
                        UIEventListener.Get(m_Btn).onClick = ActivityBtnOnClick;
                    }
                    break;

                case (int)EEventType.Event_ActivityFind:
                    item.ItemId = ACTIVITY_FIND_ITEM_ID;
                    m_BtnName.text = StrDictionary.GetClientDictionaryString(1662025);
                    m_TitleLabel.text = StrDictionary.GetClientDictionaryString(1662243);
                    m_Title2Label.text = "";
                    UIEventListener.Get(m_Btn).onClick = OnClickActivityFind;
                    break;

                case (int)EEventType.Event_KnowledgeQuestion:
                    item.ItemId = KNOWLEDGE_QUESTION_ITEM_ID;
                    m_BtnName.text = StrDictionary.GetClientDictionaryString(1662025);
                    m_TitleLabel.text = StrDictionary.GetClientDictionaryString(1662244);
                    m_Title2Label.text = StrDictionary.GetClientDictionaryString(1662241);
                    UIEventListener.Get(m_Btn).onClick = WanYanDaTiBtnOnClick;
                    break;

                case (int)EEventType.Event_TunBag:
                    item.ItemId = TUN_BAG_ITEM_ID;
                    m_BtnName.text = StrDictionary.GetClientDictionaryString(1662245);
                    m_TitleLabel.text = StrDictionary.GetClientDictionaryString(1662246);
                    m_Title2Label.text = "";
                    UIEventListener.Get(m_Btn).onClick = AutoTunShiBtnOnClick;
                    break;

                case (int)EEventType.Event_IsVipExpires:
                    item.ItemId = VIP_HINT_ICON_ID;
                    m_BtnName.text = StrDictionary.GetClientDictionaryString(1662245);
                    m_TitleLabel.text = StrDictionary.GetClientDictionaryString(1662247);
                    m_Title2Label.text = ""; 
                    UIEventListener.Get(m_Btn).onClick = ShowVipExpiresPanelOnClick;
                    break;
            }

            // Every case above sets item.ItemId before the icon is drawn with m_BitNum.
            m_EventItemCtrl.ChangeItem(item, m_BitNum);
        }
        else
        {
            if (m_NewEvent.activeSelf)
            {
                m_NewEvent.SetActive(false);
            }
        }
    }

    void ShowVipExpiresPanelOnClick(GameObject go)
    {
        UIManager.ShowUI((int)UIWindowID.VipExpirePopup);
        this.CloseNewEventPanel();
    }


    public void CloseNewEventPanel()
    {
        // m_NewEvent is not hidden here; the next InitNewEventPanel call from Update either
        // refills it or hides it when no event is queued.
        if (m_NewEvent.activeSelf)    m_Effect.SetActive(false);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        m_bIsDone = true;
        m_EventData = null;
    }

    void AutoTunShiBtnOnClick(GameObject vObj)
    {
        EventUnit vUnit = new EventUnit();
        // The data is copied before CloseNewEventPanel nulls m_EventData, because the window
        // callback runs later and uses this copy.
        vUnit.GuaJiTunShiData = this.m_EventData.GuaJiTunShiData;
        UIManager.ShowUI((int)UIWindowID.StarSoulPanelWnd, (bool bSync, object[] vParams) =>
        {
            CEventManager.Instance.FireEvent<EventUnit>(EEventType.Event_InitStarSoulMessage, vUnit);
        });
        CloseNewEventPanel();
    }

    void WanYanDaTiBtnOnClick(GameObject vObj)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_ShowGuildDinnerQuestionUI, null);
        CloseNewEventPanel();
    }

    void GuaJiBtnOnClick(GameObject vObj)
    {
        ShopHelper.OpenShopBuyItemById(GUAJI_SHOP_ITEM_ID, null, 0);
        CloseNewEventPanel();
    }

    void BuyMedicineBtnOnClick(GameObject vObj)
    {
        // Sends the buy request to the server; locally only the pop-up closes.
        CG_GuaJiOperation_Ask msg = new CG_GuaJiOperation_Ask();
        msg.Type = (int)GuaJiOpType.Buy_Medicine;
        NetworkSystem.Instance.SendMessage(msg);
        CloseNewEventPanel();
    }

    void RenewShouHuBtnOnClick(GameObject vObj)
    {
        // The id is read before closing and passed to the window; UpdateShouHuRenew casts param[0]
        // to int, so it expects this array.
        int ItemId = m_EventItemCtrl.Item.ItemId;
        UIManager.ShowUI((int)UIWindowID.CouncilInfoWnd, this.UpdateShouHuRenew, new object[]{ItemId});
        CloseNewEventPanel();
    }

    void UpdateShouHuRenew(bool bSuccess, object[] param)
    {
        CItem c_item = new CItem();
        c_item.ItemId = (int)param[0];
        CEventManager.Instance.FireEvent<CItem>(EEventType.Event_UpdateShouHuPanel, c_item);
    }

    void ActivityBtnOnClick(GameObject vObj)
    {
        EventUnit vUnit = new EventUnit();
        // The id is copied first because CloseNewEventPanel on the next line sets m_EventData to
        // null.
        vUnit.AcitivityID = this.m_EventData.AcitivityID;
        CloseNewEventPanel();
        Shark.Tab_ActivityBase vActivity = DataInstance<Shark.Tab_ActivityBase>.Instance.GetDataById(vUnit.AcitivityID);
        if (vActivity != null)
        {
            // The guild defend activity builds an auto path to the target NPC in the player's
            // guild scene and opens no window.
            if (vUnit.AcitivityID == GUILD_DEFEND_ACTIVITY_ID)
            {
                AutoSearchPoint point = new AutoSearchPoint(vActivity.TargetNpcSceneID, vActivity.TargetNpcPosX, vActivity.TargetNpcPosZ, -1);
                point.ChangeSenceType = SCENE_TYPE_GUILD;
                point.ChangeBindId = GameManager.gameManager.PlayerDataPool.GuildSceneInstId;
                GameManager.gameManager.AutoSearch.BuildPath(point, true, true);
                return;
            }
        }

        List<int> lstActivityWithName = new List<int>()
        {
            GUILD_INVEST_ACTIVITY_ID,
            GUILD_PROSPERITY_ACTIVITY_ID,
            OLD_GUILD_BATTLE_ACTIVITY_ID,
            GUILD_BATTLE_ACTIVITY_ID,
        };
        // These activities need a guild. A member opens the battle panel for
        // GUILD_BATTLE_ACTIVITY_ID and the activity window with a jump for the others; a player
        // without a guild gets FactionWnd.
        if (lstActivityWithName.Contains(vUnit.AcitivityID))
        {
            if (GameManager.gameManager.PlayerDataPool.GuildId > 0)
            {
                if (vUnit.AcitivityID == GUILD_BATTLE_ACTIVITY_ID)
                    UIManager.ShowUI((int)UIWindowID.GuildBattlePanel, (bSync, vParam) => CEventManager.Instance.FireEvent(EEventType.Event_ShowGuildBattleUI));
                else
                    UIManager.ShowUI(ACTIVITY_WND_ID, (bSynv, vParam) => CEventManager.Instance.FireEvent<int>(EEventType.Event_ActivityJump, vUnit.AcitivityID));
            }
            else
            {
                UIManager.ShowUI((int)UIWindowID.FactionWnd);
            }
            
        }
        else
        {
            // Any other activity opens the activity window, and the jump event fires with the id
            // once it is shown.
            UIManager.ShowUI(ACTIVITY_WND_ID, (bSynv, vParam) => CEventManager.Instance.FireEvent<int>(EEventType.Event_ActivityJump, vUnit.AcitivityID));
        }

    }

    void OnClickActivityFind(GameObject vObj)
    {
        this.CloseNewEventPanel();
        // The switch event fires from the window's callback, so it runs after the activity window
        // is shown.
        UIManager.ShowUI(ACTIVITY_WND_ID, (bSynv, vParam) => CEventManager.Instance.FireEvent(EEventType.Event_SwitchFind));
    }
}
