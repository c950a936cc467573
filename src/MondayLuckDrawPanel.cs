/*
 * Drives a lucky-draw wheel panel: it shows reward slots, three unlock missions and a notice list,
 * sends roll requests to the server and animates the result. Awake binds widgets by index from the
 * attribute list and then runs OnEnable, which registers the event handlers that OnDisable
 * removes. A roll starts in OnClickDraw, which raises the mask and sends the request; the
 * roll-item event reaches SelectItem, which stores the stop seat and reward lists and starts the
 * spin. The tween finish handlers, or a tap on the mask, then clear the mask, refresh labels,
 * items and notices, and fire item fly effects from the stored lists.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Games.Item;
using System;
using Shark;

internal class MondayLuckDrawPanel : ComponentBase
{
    /// <summary>
    /// Selects which notice request SendMessage sends and which filter UpdateNoticeList applies.
    /// </summary>
    private enum NoticeType
    {
        GlobalNotice = 0,
        PersonalNotice,
    };
    /// <summary>
    /// Reset to GlobalNotice on every enable and changed only by the two tab click handlers.
    /// </summary>
    private NoticeType m_curNoticeType = NoticeType.GlobalNotice;
    /// <summary>
    /// GetStage returns these values, and UpdateMissionState passes them to each mission tag.
    /// </summary>
    private enum EStageType
    {
        Type_Opened = 0,
        Type_CanOpen = 1,
        Type_NoOpen = 2,
    }

    /// <summary>
    /// Inclusive ShowNewMDId range that OnUpdateNewIcon checks; ids outside it never light the new
    /// icon.
    /// </summary>
    private const int NewIconMissionDataStart = 1965;
    private const int NewIconMissionDataEnd = 1982;
    /// <summary>
    /// GetStage adds a mission row ID to this base to find its mission data id, e.g. row ID 2 reads
    /// id 1793.
    /// </summary>
    private const int StageMissionDataStart = 1791;

    private UIGrid m_missionsGrid;
    private UIScrollView m_missionsScrollView;
    private GameObject m_MissionTag;

    private Transform m_itemRoot;

    private UILabel m_leftTicketLabel;
    private UILabel m_baseCountLabel;

    private TweenRotation m_tweenRotate;
    private TweenRotation m_tweenRotate2;

    private GameObject m_checkBox;
    private GameObject m_checkBoxSprite;

    private GameObject m_EffectList;
    private Transform m_EffectListTr;

    private GameObject m_SingleDrawEffect;
    private GameObject m_DrawAllStartEffect;
    private GameObject m_DrawAllEndEffect;
    private GameObject m_NoRecord;

    // Tab控件
    private GameObject m_GlobalTabBtn;
    private GameObject m_PersonalTabBtn;
    private GameObject m_DrawBtnEffect;

    private UIScrollView m_NoticeScrollView;
    private UIGrid m_NoticeGrid;
    private GameObject m_NocticItemObj;

    /// <summary>
    /// Holder nodes for hidden rows: itemRoot01 pools notice rows and itemRoot02 pools mission tags
    /// for NGUITools.HideChildren and GetChild.
    /// </summary>
    private GameObject itemRoot01;
    private GameObject itemRoot02;
    /// <summary>
    /// Shown while isPlaying is true; its button is bound to OnClickMask, so a tap skips the
    /// animation.
    /// </summary>
    private GameObject playingMask;

    /// <summary>
    /// Filled by SelectItem and kept index-aligned with m_showStarList; the finish handlers and
    /// UpdateShowPanel read both.
    /// </summary>
    private List<CItem> m_showItemList = new List<CItem>();
    private List<int> m_showStarList = new List<int>();

    /// <summary>
    /// Toggled by the check box; when true OnClickDraw sends Type 1 and skips the client-side
    /// chance and bag checks.
    /// </summary>
    private bool isDrawAll = false;
    /// <summary>
    /// Set in OnClickDraw and cleared by SingleTweenOver, ShowMondayLuckDrawShowUI or the roll-fail
    /// handler; OnClickMask does nothing while it is false.
    /// </summary>
    private bool isPlaying = false;

    private int m_BitNum = 0;

    private int nNowSeat;
    /// <summary>
    /// Seat the wheel stops on, set by SelectItem before the tweens start and read by the finish
    /// handlers and OnClickMask.
    /// </summary>
    private int nEndSeat;

    /// <summary>
    /// Curve saved from m_tweenRotate in OnEnable; a draw-all replaces the curve with a linear one,
    /// and a single draw puts this one back.
    /// </summary>
    private AnimationCurve m_ac;

    /// <summary>
    /// Shown by OnUpdateNewIcon when at least one unlocked item row has zero mission data.
    /// </summary>
    private GameObject m_newIcon;

    /// <summary>
    /// Widget indices must match the prefab's attribute lists; the tween lookups and the OnEnable
    /// call at the end rely on every field being bound first.
    /// </summary>
    public override void Awake()
    {
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        if (itemRoot02 == null) itemRoot02 = UIManager.CreateEmptyNode(this.gameObject);

        // Passed to every UIItemCtrl.ChangeItem call in UpdateItems.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(7601);

        var script = GetAttrList();
        m_missionsGrid = script.m_lstGameObj[0].GetComponent<UIGrid>();
        m_missionsScrollView = script.m_lstGameObj[1].GetComponent<UIScrollView>();
        m_MissionTag = script.m_lstGameObj[2];
        m_itemRoot = script.m_lstGameObj[3].GetComponent<Transform>();

        // The spin tweens share one object and are told apart by tweenGroup: group 1 is the main
        // spin, group 2 the final turn of a draw-all. Both must exist, since the lines below and
        // OnEnable dereference them.
        TweenRotation[] tween = script.m_lstGameObj[4].GetComponents<TweenRotation>();
        for (int i = 0; i < tween.Length; i++)
        {
            if (tween[i].tweenGroup == 1)
            {
                m_tweenRotate = tween[i];
            }
            else if (tween[i].tweenGroup == 2)
            {
                m_tweenRotate2 = tween[i];
            }
        }

        // The end of the group 2 tween closes the draw-all sequence.
        m_tweenRotate2.SetOnFinished(RealAllTweenOver);

        m_checkBox = script.m_lstGameObj[5];
        m_checkBoxSprite = script.m_lstGameObj[6];

        m_NoticeScrollView = script.m_lstGameObj[7].GetComponent<UIScrollView>();
        m_NoticeGrid = script.m_lstGameObj[8].GetComponent<UIGrid>();
        m_NocticItemObj = script.m_lstGameObj[9];
        m_GlobalTabBtn = script.m_lstGameObj[10];
        m_PersonalTabBtn = script.m_lstGameObj[11];

        playingMask = script.m_lstGameObj[12];

        m_EffectList = script.m_lstGameObj[13];
        m_EffectListTr = m_EffectList.transform;
        m_DrawAllStartEffect = script.m_lstGameObj[14];
        m_DrawAllEndEffect = script.m_lstGameObj[15];
        m_DrawBtnEffect = script.m_lstGameObj[16];
        m_NoRecord = script.m_lstGameObj[17];

        m_SingleDrawEffect = script.m_lstGameObj[18];

        m_newIcon = script.m_lstGameObj[19];

        m_leftTicketLabel = script.m_lstLabel[0];
        m_baseCountLabel = script.m_lstLabel[1];

        UIEventListener.Get(script.m_lstUIButton[0].gameObject).onClick = OnClickClose;
        UIEventListener.Get(script.m_lstUIButton[1].gameObject).onClick = OnClickSelectReward;
        UIEventListener.Get(script.m_lstUIButton[2].gameObject).onClick = OnClickDraw;

        UIEventListener.Get(script.m_lstUIButton[3].gameObject).onClick = OnGlobalTabClick;
        UIEventListener.Get(script.m_lstUIButton[4].gameObject).onClick = OnPersonalTabClick;

        // The mask button takes an EventDelegate rather than a UIEventListener click.
        script.m_lstUIButton[5].onClick.Add(new EventDelegate(OnClickMask));

        UIEventListener.Get(m_checkBox).onClick = OnClickCheckBox;

        // Runs registration and the first refresh right after all fields are bound.
        OnEnable();
    }

    /// <summary>
    /// Registers the six handlers removed in OnDisable, then rebuilds missions and items, selects
    /// the global tab (which sends a notice request), and clears the playing state and all effects.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_MondayLuckDrawRollNewIcon, OnUpdateNewIcon);
        CEventManager.Instance.RegisterEvent(EEventType.Event_MondayLuckDrawRollFail, ResetMask);
        CEventManager.Instance.RegisterEvent<List<MondayLuckDrawNotice>>(EEventType.Event_UpdateMLDNoticeList, UpdateNoticeList);

        CEventManager.Instance.RegisterEvent(EEventType.Event_MondayLuckDrawMissionUpdate, UpdateMissionState);
        CEventManager.Instance.RegisterEvent(EEventType.Event_MondayLuckDrawItemsUpdate, UpdateItems);

        CEventManager.Instance.RegisterEvent<int, List<CItem>, List<int>>(EEventType.Event_MondayLuckDrawRollItem, SelectItem);

        SetSelectActive(isDrawAll);

        UpdateMissionState();
        UpdateItems();

        m_curNoticeType = NoticeType.GlobalNotice;
        SetPanel(NoticeType.GlobalNotice);

        isPlaying = false;
        playingMask.SetActive(isPlaying);

        ResetEffect();

        // Captured here before any SelectItem call can swap the curve.
        m_ac = m_tweenRotate.animationCurve;

        OnUpdateNewIcon();
    }

    /// <summary>
    /// Unregisters the same six handlers OnEnable adds; OnDestroy calls this too.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_MondayLuckDrawRollNewIcon, OnUpdateNewIcon);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_MondayLuckDrawRollFail, ResetMask);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_MondayLuckDrawMissionUpdate, UpdateMissionState);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_MondayLuckDrawItemsUpdate, UpdateItems);

        CEventManager.Instance.UnRegisterEvent<int, List<CItem>, List<int>>(EEventType.Event_MondayLuckDrawRollItem, SelectItem);
        CEventManager.Instance.UnRegisterEvent<List<MondayLuckDrawNotice>>(EEventType.Event_UpdateMLDNoticeList, UpdateNoticeList);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// Lights the icon when any item row has ShowNewMDId in range, the player level is at least its
    /// UnlockLevel and its mission data is 0; e.g. ShowNewMDId 1970, level 40, UnlockLevel 30 and
    /// data 0 shows it.
    /// </summary>
    private void OnUpdateNewIcon()
    {
        bool canShow = false;
        List<Shark.Tab_MondayLuckDrawItem> itemList = DataInstance<Shark.Tab_MondayLuckDrawItem>.Instance.ListData;
        for (int i = 0; i < itemList.Count; i++)
        {
            if (itemList[i].ShowNewMDId >= NewIconMissionDataStart && itemList[i].ShowNewMDId <= NewIconMissionDataEnd)
            {
                if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= itemList[i].UnlockLevel
                    && GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)itemList[i].ShowNewMDId) == 0)
                {
                    canShow = true;
                }
            }
        }
        m_newIcon.SetActive(canShow);
    }

    /// <summary>
    /// Hides every per-seat hit effect under the effect list and the three draw effects, so a new
    /// enable starts with none showing.
    /// </summary>
    private void ResetEffect()
    {
        for (int i = 0; i < m_EffectListTr.childCount; i++)
        {
            m_EffectListTr.GetChild(i).gameObject.SetActive(false);
        }

        m_SingleDrawEffect.SetActive(false);
        m_DrawAllEndEffect.SetActive(false);
        m_DrawAllStartEffect.SetActive(false);
    }

    /// <summary>
    /// Sends the global or personal notice request according to the current tab.
    /// </summary>
    private void SendMessage()
    {
        if (m_curNoticeType == NoticeType.GlobalNotice)
        {
            CG_MondayLuckDrawNotice_Ask msg = new CG_MondayLuckDrawNotice_Ask();
            NetworkSystem.Instance.SendMessage(msg);
        }
        else
        {
            CG_PersonMondayLuckDrawNotice_Ask msg = new CG_PersonMondayLuckDrawNotice_Ask();
            NetworkSystem.Instance.SendMessage(msg);
        }
    }

    /// <summary>
    /// Returns all rows to the pool, then reuses one per kept entry: the personal tab keeps entries
    /// whose UserGuid is the main player's, the global tab keeps entries with RewardType 1 or less.
    /// Each kept row adds 55 to height.
    /// </summary>
    private void UpdateNoticeList( List<MondayLuckDrawNotice> vList)
    {
        NGUITools.HideChildren(m_NoticeGrid, itemRoot01);
        int height = 0;

        // A null or empty list only shows the no-record marker, and the pooled rows stay hidden.
        if(vList == null || ( vList != null && vList.Count == 0))
        {
            m_NoRecord.SetActive(true);
        }
        else
        {
            m_NoRecord.SetActive(false);

            if(m_curNoticeType == NoticeType.PersonalNotice)
            {
                for (int i = 0; i < vList.Count; i++)
                {
                    if(ObjManager.Instance.MainPlayer.GUID == vList[i].UserGuid)
                    {
                        GameObject obj = NGUITools.GetChild(m_NoticeGrid.gameObject, itemRoot01, m_NocticItemObj);
                        MondayLuckDrawNoticeItem item = CheckAndAddComp<MondayLuckDrawNoticeItem>(obj);
                        item.InitNotice(vList[i]);
                        height += 55;
                    }  
                }
            }

            if (m_curNoticeType == NoticeType.GlobalNotice)
            {
                for (int i = 0; i < vList.Count; i++)
                {
                    if (vList[i].RewardType <= 1)
                    {
                        GameObject obj = NGUITools.GetChild(m_NoticeGrid.gameObject, itemRoot01, m_NocticItemObj);
                        MondayLuckDrawNoticeItem item = CheckAndAddComp<MondayLuckDrawNoticeItem>(obj);
                        item.InitNotice(vList[i]);
                        height += 55;
                    }
                }
            }


            // With up to 9 rows the grid is laid out from the top; with more, the view is moved by
            // the total row height, e.g. 12 rows give height 660, so localPosition.y 660 and
            // clipOffset.y -660.
            if (m_NoticeGrid.transform.childCount <= 9)
            {
                m_NoticeGrid.Reposition();
                m_NoticeScrollView.ResetPosition();
            }
            else if (height >= 0)
            {
                m_NoticeScrollView.transform.localPosition = new Vector3(0, height, 0);
                m_NoticeScrollView.GetComponent<UIPanel>().clipOffset = new Vector2(0, -1 * height);
                m_NoticeGrid.Reposition();
            }           
        }
    }

    /// <summary>
    /// Fills the wheel slots from base row 1. Slots 0 to 2 use the item id stored in mission data
    /// A, B or C when it is nonzero, otherwise the base row default; later slots always use
    /// ItemList[i]. The count always comes from the item table row.
    /// </summary>
    private void UpdateItems()
    {
        Shark.Tab_MondayLuckDrawBase itemdata = Shark.DataInstance<Shark.Tab_MondayLuckDrawBase>.Instance.GetDataById(1);
        if (itemdata == null)
        {
            return;
        }

        // E.g. ItemA mission data 0 gives ItemList[0]; a value of 12 uses item table row 12
        // instead.
        CItem itemA = new CItem();
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.eMIMondayLuckDrawItemA) == 0)
        {
            itemA.ItemId = itemdata.ItemList[0];
        }
        else
        {
            itemA.ItemId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.eMIMondayLuckDrawItemA);
        }
        Tab_MondayLuckDrawItem itemAData = Shark.DataInstance<Shark.Tab_MondayLuckDrawItem>.Instance.GetDataById(itemA.ItemId);
        // A missing item row ends the refresh, so the later slots and the draw button effect are
        // not updated.
        if (itemAData == null)
        {
            return;
        }
        itemA.ItemCount = itemAData.ItemCount;
        
        GameObject itemObjA = m_itemRoot.GetChild(0).gameObject;
        if (itemObjA != null)
        {
            CheckAndAddComp<UIItemCtrl>(itemObjA).ChangeItem(itemA, m_BitNum);
            CheckAndAddComp<UIItemCtrl>(itemObjA).SetBtnOnClickNoneBtnAndNoneGetPath();
        }
        

        CItem itemB = new CItem();
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.eMIMondayLuckDrawItemB) == 0)
        {
            itemB.ItemId = itemdata.ItemList[1];
        }
        else
        {
            itemB.ItemId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.eMIMondayLuckDrawItemB);
        }
        itemAData = Shark.DataInstance<Shark.Tab_MondayLuckDrawItem>.Instance.GetDataById(itemB.ItemId);
        if (itemAData == null)
        {
            return;
        }
        itemB.ItemCount = itemAData.ItemCount;

        
        GameObject itemObjB = m_itemRoot.GetChild(1).gameObject;
        if (itemObjB != null)
        {
            CheckAndAddComp<UIItemCtrl>(itemObjB).ChangeItem(itemB, m_BitNum);
            CheckAndAddComp<UIItemCtrl>(itemObjB).SetBtnOnClickNoneBtnAndNoneGetPath();
        }
        

        CItem itemC = new CItem();
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.eMIMondayLuckDrawItemC) == 0)
        {
            itemC.ItemId = itemdata.ItemList[2];
        }
        else
        {
            itemC.ItemId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.eMIMondayLuckDrawItemC);
        }
        itemAData = Shark.DataInstance<Shark.Tab_MondayLuckDrawItem>.Instance.GetDataById(itemC.ItemId);
        if (itemAData == null)
        {
            return;
        }
        itemC.ItemCount = itemAData.ItemCount;

        
        GameObject itemObjC = m_itemRoot.GetChild(2).gameObject;
        if(itemObjC != null)
        {
            CheckAndAddComp<UIItemCtrl>(itemObjC).ChangeItem(itemC, m_BitNum);
            CheckAndAddComp<UIItemCtrl>(itemObjC).SetBtnOnClickNoneBtnAndNoneGetPath();
        }
        

        // ItemList must hold at least as many entries as m_itemRoot has children.
        for (int i = 3; i < m_itemRoot.childCount; i++)
        {
            CItem itemItem = new CItem();
            itemItem.ItemId = itemdata.ItemList[i];
            itemAData = Shark.DataInstance<Shark.Tab_MondayLuckDrawItem>.Instance.GetDataById(itemItem.ItemId);
            if (itemAData == null)
            {
                return;
            }
            itemItem.ItemCount = itemAData.ItemCount;

            GameObject itemObj = m_itemRoot.GetChild(i).gameObject;
            CheckAndAddComp<UIItemCtrl>(itemObj).ChangeItem(itemItem,m_BitNum);
            CheckAndAddComp<UIItemCtrl>(itemObj).SetBtnOnClickNoneBtnAndNoneGetPath();
        }

        // The draw button glow needs both a remaining chance and the open window;
        // UpdateMissionState and the finish handlers repeat this test.
        bool chance = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.eMIMondayLuckDrawChance) > 0 && IsOpenTime();
        m_DrawBtnEffect.SetActive(chance);
    }

    /// <summary>
    /// Rebuilds the mission tags in three passes over the first three mission rows, so they appear
    /// in grid order CanOpen, then NoOpen, then Opened. The table needs at least three rows.
    /// </summary>
    private void UpdateMissionState()
    {
        UpdateLabel();

        NGUITools.HideChildren(m_missionsGrid, itemRoot02);

        List<Tab_MondayLuckDrawMissions> missionData = DataInstance<Tab_MondayLuckDrawMissions>.Instance.ListData;

        for (int i = 0; i < 3; i++)
        {
            Tab_MondayLuckDrawMissions curData = missionData[i];
            if (curData == null)
            {
                continue;
            }

            if (GetStage(curData) == (int)EStageType.Type_CanOpen)
            {
                GameObject obj = NGUITools.GetChild(m_missionsGrid.gameObject, itemRoot02, m_MissionTag);
                MondayLuckDrawMissionTag item = CheckAndAddComp<MondayLuckDrawMissionTag>(obj);
                item.Init(curData, (int)EStageType.Type_CanOpen);
           
            }
        }

        for (int i = 0; i < 3; i++)
        {
            Tab_MondayLuckDrawMissions curData = missionData[i];
            if (curData == null)
            {
                continue;
            }

            if (GetStage(curData) == (int)EStageType.Type_NoOpen)
            {
                GameObject obj = NGUITools.GetChild(m_missionsGrid.gameObject, itemRoot02, m_MissionTag);
                MondayLuckDrawMissionTag item = CheckAndAddComp<MondayLuckDrawMissionTag>(obj);
                item.Init(curData, (int)EStageType.Type_NoOpen);
            }
        }

       
        for (int i = 0; i < 3; i++)
        {
            Tab_MondayLuckDrawMissions curData = missionData[i];
            if (curData == null)
            {
                continue;
            }

            if (GetStage(curData) == (int)EStageType.Type_Opened)
            {
                GameObject obj = NGUITools.GetChild(m_missionsGrid.gameObject, itemRoot02, m_MissionTag);
                MondayLuckDrawMissionTag item = CheckAndAddComp<MondayLuckDrawMissionTag>(obj);
                item.Init(curData, (int)EStageType.Type_Opened);
            }
        }        

        m_missionsGrid.Reposition();
        m_missionsScrollView.ResetPosition();

        bool chance = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.eMIMondayLuckDrawChance) > 0 && IsOpenTime();
        m_DrawBtnEffect.SetActive(chance);
    }

    /// <summary>
    /// Nonzero mission data at StageMissionDataStart + ID means Opened. Row 0 compares vitality
    /// with &gt;=, row 1 needs recharge strictly above TypeParam, and row 2 is CanOpen until
    /// opened. Any other ID returns -1, which no pass in UpdateMissionState matches.
    /// </summary>
    public int GetStage(Tab_MondayLuckDrawMissions vCurTab)
    {
        int curStage = -1;
        int missionId = StageMissionDataStart + vCurTab.ID;
        switch (vCurTab.ID)
        {
            case 0:
                {
                    int curMissionid = GetActivityVitatly();
                    if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)missionId) > 0)
                        curStage = (int)EStageType.Type_Opened;
                    else if (curMissionid >= vCurTab.TypeParam)
                        curStage = (int)EStageType.Type_CanOpen;
                    else
                        curStage = (int)EStageType.Type_NoOpen;
                }
                break;
            case 1:
                {
                    // E.g. TypeParam 30: recharge 30 gives NoOpen, 31 gives CanOpen.
                    int curMissionid = GetDailyRechargeMoney();
                    if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)missionId) > 0)
                        curStage = (int)EStageType.Type_Opened;
                    else if (curMissionid > vCurTab.TypeParam)
                        curStage = (int)EStageType.Type_CanOpen;
                    else
                        curStage = (int)EStageType.Type_NoOpen;
                }
                break;
            case 2:
                {
                    if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)missionId) > 0)
                        curStage = (int)EStageType.Type_Opened;
                    else
                        curStage = (int)EStageType.Type_CanOpen;
                }
                break;
        }

        return curStage;
    }

    // 获取活力值
    private int GetActivityVitatly()
    {
        // One value packs both parts: value / 1000 is the time passed to CheckRefreshTime and
        // value % 1000 is the vitality, e.g. 1234567 gives time 1234 and vitality 567.
        int vitatlyData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.eMDIClickButton);

        DateTime time = ServerTimeHelper.GetCurDateTime();

        int lastTime = vitatlyData / 1000;

        // A stored time that maps to a different refresh time counts as stale and yields 0; a zero
        // time skips the check and returns the remainder.
        int curTime = TimeCheckHelp.CheckRefreshTime(lastTime, ERefreshType.RT_DAY_ZERO);
        if (curTime != lastTime && lastTime != 0)//如果不是同一天的数据，直接返回0
            return 0;

        return vitatlyData % 1000;
    }

    private int GetDailyRechargeMoney()
    {
        int lastTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.eMDIDailyRechargeMoneyTime);
        // Stored time must equal the current RT_FIVETIME refresh time computed from 0; otherwise
        // the stored amount is ignored and 0 is returned.
        int curTime = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.RT_FIVETIME);

        if (lastTime != curTime)//如果不是同一天的数据，直接返回0
            return 0;

        return GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.eMDIDailyRechargeMoney);
    }

    private void UpdateLabel()
    {
        int leftNum = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.eMIMondayLuckDrawChance);
        m_leftTicketLabel.text = StrDictionary.GetClientDictionaryString(2011907, leftNum);

        // A base count of 9 shows a fixed text; other values show 10 - baseNum, e.g. 3 shows 7.
        int baseNum = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.eMIMondayLuckDrawBaseChance);

        if (baseNum == 9)
        {
            m_baseCountLabel.text = StrDictionary.GetClientDictionaryString(2011908);
        }
        else
        {
            m_baseCountLabel.text = StrDictionary.GetClientDictionaryString(2011909 , 10 - baseNum);
        }
    }

    /// <summary>
    /// Handles the roll-item event. A seat below 100 is a single draw; 100 or more is a draw-all
    /// whose stop seat is nSeat - 100. starList must be at least as long as itemList, because both
    /// are read by the same index.
    /// </summary>
    public void SelectItem(int nSeat, List<CItem> itemList=null, List<int> starList=null)
    {
        m_DrawBtnEffect.SetActive(false);

        // Restarts the main tween from z 0 with a 2 s duration before the target is chosen.
        m_tweenRotate.enabled = true;
        m_tweenRotate.from.z = 0;
        m_tweenRotate.to.z = 0;
        m_tweenRotate.duration = 2f;

        m_tweenRotate.ResetToBeginning();

        m_showStarList.Clear();
        m_showItemList.Clear();
        if (itemList != null)
        {
            for (int i = 0; i < itemList.Count; i++)
            {
                m_showItemList.Add(itemList[i]);
                m_showStarList.Add(starList[i]);
            }
        }

        if (nSeat < 100)
        {
            nEndSeat = nSeat;
            m_SingleDrawEffect.SetActive(true);

            m_tweenRotate.animationCurve = m_ac;
            // Two full turns plus 45 degrees per seat, e.g. seat 3 gives -855. Seat 0 is treated
            // as 8, giving -1080, which is the same angle as 0.
            m_tweenRotate.to.z = -(360 * 2 + 45 * ((nSeat == 0) ? 8 : nSeat));
            m_tweenRotate.SetOnFinished(SingleTweenOver);
        }
        else
        {
            // E.g. nSeat 105 stops on seat 5 after four linear turns (-1440); AllTweenOver then
            // runs the final turn.
            nEndSeat = nSeat - 100;
            m_tweenRotate.to.z = -360 * 4;

            m_DrawAllStartEffect.SetActive(true);

            // Replaces the saved curve; the next single draw restores m_ac.
            m_tweenRotate.animationCurve = AnimationCurve.Linear(0, 0, 1, 1);
            m_tweenRotate.SetOnFinished(AllTweenOver);

            AddAndProcessCoroutine(PlaySoundEffect());
        }

        m_tweenRotate.PlayForward();
    }

    /// <summary>
    /// 31 plays, each followed by a 0.0625 s wait, then one last play: 32 sounds over about 1.94 s
    /// of the 2 s spin.
    /// </summary>
    IEnumerator PlaySoundEffect()
    {
        for (int i = 0; i < 31; i++)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22012);
            yield return new WaitForSeconds(0.0625f);
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22012);
    }

    /// <summary>
    /// Ends a single draw. It clears the mask, refreshes the label and notices, and replays the hit
    /// effect for the seat. It fires one fly effect per won item, passing only ItemId, and then
    /// reloads the slots.
    /// </summary>
    private void SingleTweenOver()
    {
        isPlaying = false;
        playingMask.SetActive(isPlaying);

        m_SingleDrawEffect.SetActive(false);

        GameManager.gameManager.SoundManager.PlaySoundEffect(22013);

        UpdateLabel();
        SendMessage();
        string strA = nEndSeat.ToString();
        GameObject goA = m_EffectListTr.Find(strA).gameObject;
        if (null != goA)
        {
            // Turning the child named after the seat, e.g. "3", off and on restarts its effect.
            goA.SetActive(false);
            goA.SetActive(true);
        }

        bool chance = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.eMIMondayLuckDrawChance) > 0 && IsOpenTime();
        m_DrawBtnEffect.SetActive(chance);

        for (int i = 0; i < m_showItemList.Count; i++)
        {
            CItem tmpItem = new CItem();
            tmpItem.ItemId = (m_showItemList[i]).ItemId;
            CEventManager.Instance.FireEvent<CItem>(EEventType.Event_CreateItemFlyEffect, tmpItem, null);
        }

        UpdateItems();
    }

    /// <summary>
    /// After four linear turns the second tween adds the seat angle, e.g. seat 5 gives -225 and
    /// seat 0 gives -360.
    /// </summary>
    private void AllTweenOver()
    {
        m_tweenRotate2.enabled = true;
        m_tweenRotate2.to.z = -45 * ((nEndSeat == 0) ? 8 : nEndSeat);
        m_tweenRotate2.PlayForward();
    }

    /// <summary>
    /// Ends a draw-all: it swaps the start effect for the end effect and starts the coroutine that
    /// opens the result panel. isPlaying is cleared only in that coroutine, 0.7 s later.
    /// </summary>
    private void RealAllTweenOver()
    {
        m_DrawAllStartEffect.SetActive(false);

        m_DrawAllEndEffect.SetActive(true);
        AddAndProcessCoroutine(ShowMondayLuckDrawShowUI());
        GameManager.gameManager.SoundManager.PlaySoundEffect(22013);

        UpdateLabel();
        SendMessage();

        bool chance = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.eMIMondayLuckDrawChance) > 0 && IsOpenTime();
        m_DrawBtnEffect.SetActive(chance);

        for (int i = 0; i < m_showItemList.Count; i++)
        {
            CItem tmpItem = new CItem();
            tmpItem.ItemId = (m_showItemList[i]).ItemId;
            CEventManager.Instance.FireEvent<CItem>(EEventType.Event_CreateItemFlyEffect, tmpItem, null);
        }

        UpdateItems();
    }

    /// <summary>
    /// Skips the animation while playing. One stored item is treated as a single draw; otherwise
    /// the draw-all path runs. Both paths snap the wheel to -45 * nEndSeat and run the matching
    /// finish handler directly.
    /// </summary>
    public void OnClickMask()
    {
        if (isPlaying)
        {
            if (m_showItemList.Count == 1)
            {
                m_tweenRotate.enabled = false;
                m_tweenRotate.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, (-45) * nEndSeat));
                SingleTweenOver();
            }
            else
            {
                // An active end effect means RealAllTweenOver has already run, so a second tap
                // must not run it again.
                if (m_DrawAllEndEffect.activeSelf) return;
                m_tweenRotate.enabled = false;
                m_tweenRotate2.enabled = false;
                m_tweenRotate2.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, (-45) * nEndSeat));
                RealAllTweenOver();
            }            
        }
    }

    /// <summary>
    /// Waits so the end effect can show, then hides it, opens the result panel with UpdateShowPanel
    /// as callback, and drops the mask.
    /// </summary>
    IEnumerator ShowMondayLuckDrawShowUI()
    {
        yield return new WaitForSeconds(0.7f);
        m_DrawAllEndEffect.SetActive(false);

        UIManager.ShowUI(UIInfo.MondayLuckDrawShowPanel, UpdateShowPanel);

        isPlaying = false;
        playingMask.SetActive(isPlaying);
    }

    /// <summary>
    /// Merges duplicate rewards before firing the show event. For each i it scans j from the end
    /// down to i+1, adds a matching count into i and removes j from both lists. E.g. ids [5,7,5]
    /// with counts [1,1,2] become [5,7] with [3,1]; the CItem objects in the list are changed in
    /// place.
    /// </summary>
    private void UpdateShowPanel(bool bSuccess, params object[] param)
    {
        UpdateLabel();

        for (int i = 0; i < m_showItemList.Count - 1; i++)
        {
            for (int j = m_showItemList.Count - 1; j > i; j--)
            {
                if (m_showItemList[i].ItemId == m_showItemList[j].ItemId)
                {
                    m_showItemList[i].ItemCount += m_showItemList[j].ItemCount;
                    m_showItemList.RemoveAt(j);
                    m_showStarList.RemoveAt(j);
                }
            }
        }

        CEventManager.Instance.FireEvent<List<CItem>, List<int>>(EEventType.Event_InitMondayLuckDrawShowPanel, m_showItemList, m_showStarList);
    }

    /// <summary>
    /// Roll-fail handler: drops the mask so the player can draw again.
    /// </summary>
    private void ResetMask()
    {
        isPlaying = false;
        playingMask.SetActive(isPlaying);
    }

    // 判断开启时间
    private bool IsOpenTime()
    {
        DateTime curTime = ServerTimeHelper.GetCurDateTime();

        DateTime openTime = new DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year, GameManager.gameManager.ServerCfg.ServerOpenDate.Month, GameManager.gameManager.ServerCfg.ServerOpenDate.Day);

        DateTime activityTime = openTime.AddDays(1);

        int nDayOfWeek = (curTime.DayOfWeek == DayOfWeek.Sunday) ? 7 : (int)curTime.DayOfWeek;  // 当前是周几，Sunday调整成7
        int nTimeHour = curTime.Hour;    // 几点钟

        Tab_ClientConfig config = DataInstance<Tab_ClientConfig>.Instance.GetDataById((int)EClientConfigIds.CommonId_16);
        int hourOne = config.Param;   // 开始时间的小时
        config = DataInstance<Tab_ClientConfig>.Instance.GetDataById((int)EClientConfigIds.CommonId_17);
        int hourTwo = config.Param;   // 结束时间的小时

        config = DataInstance<Tab_ClientConfig>.Instance.GetDataById((int)EClientConfigIds.CommonId_18);
        int dayOne = config.Param;   // 开始日
        config = DataInstance<Tab_ClientConfig>.Instance.GetDataById((int)EClientConfigIds.CommonId_19);
        int dayTwo = config.Param;   // 结束日

        // A window that wraps the week is unrolled: e.g. dayOne 6 and dayTwo 1 become 6 and 8,
        // Monday (1 < 6) becomes 8 and opens before hourTwo, and Sunday 7 lies between them.
        if (dayTwo < dayOne)   // 结束日小于开始日，防止跨周
        {
            nDayOfWeek = (nDayOfWeek < dayOne) ? nDayOfWeek + 7 : nDayOfWeek;
            dayTwo += 7;
        }

        if (curTime < activityTime || nTimeHour < 5 || nTimeHour >= 24)
            return false;

        if (nDayOfWeek == dayOne && nTimeHour >= hourOne)
            return true;
        else if (nDayOfWeek == dayTwo && nTimeHour < hourTwo)
            return true;
        else if (nDayOfWeek > dayOne && nDayOfWeek < dayTwo)
            return true;

        return false;
    }

    private void OnClickClose(GameObject Go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);//播放音效
        UIManager.CloseUI(UIInfo.MondayLuckDrawPanel);
    }

    private void OnClickSelectReward(GameObject Go)
    {
        UIManager.ShowUI(UIInfo.MondayLuckDrawSelectPanel);
    }

    /// <summary>
    /// Outside the open window it only shows a tip. A single draw needs at least one chance and one
    /// free bag slot; a draw-all leaves those checks to the server. The mask goes up before the
    /// request and is cleared by the roll-fail event or a finish handler.
    /// </summary>
    private void OnClickDraw(GameObject Go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);//播放音效

        if (IsOpenTime())
        {
            if (!isDrawAll)
            {
                int chanceNum = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.eMIMondayLuckDrawChance);
                if (chanceNum == 0 || chanceNum < 1)
                {
                    MessageTipManager.ShowTips(2011902);
                    return;
                }

                if (GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() < 1)
                {
                    MessageTipManager.ShowTips(2011903);
                    return;
                }
            }

            isPlaying = true;
            playingMask.SetActive(isPlaying);

            CG_MondayLuckDrawRoll_Ask msg = new CG_MondayLuckDrawRoll_Ask();

            if (isDrawAll)
                msg.Type = 1;
            else
                msg.Type = 0;

            NetworkSystem.Instance.SendMessage(msg);
        }
        else
        {
            MessageTipManager.ShowTips(2011901);
        }
    }

    private void OnClickCheckBox(GameObject vObj)
    {        
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);//播放音效

        // The new state is the inverse of the tick sprite's visibility, so the sprite is the
        // source of truth for the toggle.
        isDrawAll = !m_checkBoxSprite.activeSelf;

        SetSelectActive(isDrawAll);
    }

    private void SetSelectActive(bool bActive)
    {
        if (m_checkBoxSprite != null)
        {
            m_checkBoxSprite.SetActive(bActive);
        }
    }

    public void OnGlobalTabClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        m_curNoticeType = NoticeType.GlobalNotice;
        SetPanel(NoticeType.GlobalNotice);
    }

    public void OnPersonalTabClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        m_curNoticeType = NoticeType.PersonalNotice;
        SetPanel(NoticeType.PersonalNotice);
    }

    /// <summary>
    /// Clears both tab highlights, lights the chosen one, then sends the request for that list;
    /// m_curNoticeType must already be set, because SendMessage reads it.
    /// </summary>
    private void SetPanel(NoticeType type)
    {
        SetTabActive(m_GlobalTabBtn.transform, false);
        SetTabActive(m_PersonalTabBtn.transform, false);

        switch (type)
        {
            case NoticeType.GlobalNotice:
                SetTabActive(m_GlobalTabBtn.transform, true);
                break;
            case NoticeType.PersonalNotice:
                SetTabActive(m_PersonalTabBtn.transform, true);
                break;
        }
        SendMessage();
    }

    /// <summary>
    /// The highlight is the child named "ActivityBtn"; a tab without it is left unchanged.
    /// </summary>
    private void SetTabActive(Transform t, bool bActive)
    {
        Transform tActiveF = t.Find("ActivityBtn");

        if (tActiveF == null) return;

        tActiveF.gameObject.SetActive(bActive);
    }
}
