/*
 * Hosts four mission panels (main, other, daily round, group round) and shows at most one at a
 * time, driven by diamond-tab clicks and mission-selection events from CEventManager. Awake wires
 * the panels, title and tabs from the AttributeList slots, registers the handlers, and does the
 * first display from the stored jump state. The fields jumpType, nJumpMissionId and missionAccept
 * hold the last requested selection, so a request that arrives while started is false is kept and
 * shown later by Start. Every switch goes through OnRightBtnClick, which hides all panels,
 * initializes the chosen one on first use, syncs the tab highlight and may pass a mission id on.
 */
using Games.Item;
using Shark;
using UnityEngine;

public class MissionLogic : ComponentBase
{
    /// <summary>
    /// Defaults to Main, so the first display shows the main panel when no selection event has
    /// arrived earlier.
    /// </summary>
    private MissionType jumpType = MissionType.Main;
    /// <summary>
    /// -1 means no specific mission; OnRightBtnClick only forwards ids greater than -1.
    /// </summary>
    private int nJumpMissionId = -1;
    private bool missionAccept = false;
    private MissionLogic_Section MainMissionPanel;
    private MissionLogic_Other OtherMissionPanel;
    private MissionLogic_Round DailyMissionPanel;
    private MissionLogic_Round GroupMissionPanel;
    /// <summary>
    /// Set by OnEnable and Start, and cleared by OnDisable; while false, SetMissionSelect only
    /// stores the request and does not redraw.
    /// </summary>
    private bool started = false;
    private UICommonRightDiamondTabs tabs;
    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        // Slots 0 to 5 must hold, in this order, the four panels, the title and the tabs; an index
        // past the end of the list throws.
        MainMissionPanel = CheckAndAddComp<MissionLogic_Section>(attrList.m_lstGameObj[0]);
        OtherMissionPanel = CheckAndAddComp<MissionLogic_Other>(attrList.m_lstGameObj[1]);
        DailyMissionPanel = CheckAndAddComp<MissionLogic_Round>(attrList.m_lstGameObj[2]);
        GroupMissionPanel = CheckAndAddComp<MissionLogic_Round>(attrList.m_lstGameObj[3]);

        UICommonTitle title = CheckAndAddComp<UICommonTitle>(attrList.m_lstGameObj[4], true);
        tabs = CheckAndAddComp<UICommonRightDiamondTabs>(attrList.m_lstGameObj[5], true);
        title.Init(82, true, false, MONEYTYPE.MONEYTYPE_DIAMOND, MONEYTYPE.MONEYTYPE_BIND_POINT, MONEYTYPE.MONEYTYPE_GOLD);
        tabs.InitTabs(title);

        MainMissionPanel.MissionType = MissionType.Main;
        OtherMissionPanel.MissionType = MissionType.Other;
        // The daily and group panels share one component type and differ only in the type, count
        // and round id passed here.
        DailyMissionPanel.Init(MissionType.Daily, 8, ERound_Id.ERound_Id_Task_YJFY);
        GroupMissionPanel.Init(MissionType.Group, 6, ERound_Id.ERound_Id_Task_Guild);

        // Registration and the first display run here directly, so the panel shown reflects the
        // jump fields as they stand at Awake.
        OnEnable();
        Start();
    }
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<MissionType>(EEventType.Event_SetMissionTypeSelect, SetMissionSelect);
        CEventManager.Instance.RegisterEvent<MissionType, int, bool>(EEventType.Event_SetMissionListSelect, SetMissionSelect);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateCurSelectedMissionDiamondId, UpdateCurSelectedDiamondId);
        started = true;
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<MissionType>(EEventType.Event_SetMissionTypeSelect, SetMissionSelect);
        CEventManager.Instance.UnRegisterEvent<MissionType, int, bool>(EEventType.Event_SetMissionListSelect, SetMissionSelect);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateCurSelectedMissionDiamondId, UpdateCurSelectedDiamondId);
        started = false;
    }
    public override void OnDestroy()
    {
        OnDisable();
    }

    private void Start()
    {
        started = true;
        OnRightBtnClick(jumpType, nJumpMissionId, missionAccept);
    }

    /// <summary>
    /// Re-broadcasts the current tab, as its integer value, through Event_CheckOtherMissionIsNull.
    /// </summary>
    public void UpdateCurSelectedDiamondId()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_CheckOtherMissionIsNull, (int)jumpType);
    }

    /// <summary>
    /// The tab index is cast straight to MissionType, and OnRightBtnClick casts back the same way,
    /// so the tab order must match the enum's numeric values.
    /// </summary>
    private void SwitchTab(int tabIndex)
    {
        SetMissionSelect((MissionType)tabIndex);
    }
    /// <summary>
    /// A tab-only selection clears the target mission to -1 and sets accept to true, so a later
    /// replay does not reopen a previously targeted mission.
    /// </summary>
    private void SetMissionSelect(MissionType eMissionTabState)
    {
        jumpType = eMissionTabState;
        nJumpMissionId = -1;
        missionAccept = true;
        if (started)
        {
            OnRightBtnClick(jumpType);
        }
    }
    /// <summary>
    /// A targeted selection keeps the mission id and accept flag so they reach OnRightBtnClick, now
    /// or on the replay from Start.
    /// </summary>
    private void SetMissionSelect(MissionType eMissionTabState, int nMissionId, bool bAccept)
    {
        jumpType = eMissionTabState;
        nJumpMissionId = nMissionId;
        missionAccept = bAccept;
        if (started)
        {
            OnRightBtnClick(jumpType, nJumpMissionId, missionAccept);
        }
    }
    /// <summary>
    /// All four panels are hidden first, so only the chosen one ends up active; a type the switch
    /// does not handle leaves them all hidden. Each panel's ProcessInit runs once, on its first
    /// display, guarded by IsInited.
    /// </summary>
    private void OnRightBtnClick(MissionType type, int missionId = -1, bool accept = true, bool updateAtOnce = true)
    {
        MainMissionPanel.gameObject.SetActive(false);
        OtherMissionPanel.gameObject.SetActive(false);
        DailyMissionPanel.gameObject.SetActive(false);
        GroupMissionPanel.gameObject.SetActive(false);

        switch (type)
        {
            case MissionType.Main:
                {
                    MainMissionPanel.gameObject.SetActive(true);
                    if (!MainMissionPanel.IsInited)
                    {
                        MainMissionPanel.ProcessInit();
                    }
                    // Effects are unloaded on the round panels that are not shown; the daily case
                    // unloads only the group panel's effects, and the group case only the daily
                    // panel's.
                    DailyMissionPanel.UnLoadEffct();
                    GroupMissionPanel.UnLoadEffct();
                    break;
                }
            case MissionType.Other:
                {
                    OtherMissionPanel.gameObject.SetActive(true);
                    if (!OtherMissionPanel.IsInited)
                    {
                        OtherMissionPanel.ProcessInit();
                    }
                    DailyMissionPanel.UnLoadEffct();
                    GroupMissionPanel.UnLoadEffct();
                    break;
                }
            case MissionType.Daily:
                {
                    DailyMissionPanel.gameObject.SetActive(true);
                    if (!DailyMissionPanel.IsInited)
                    {
                        DailyMissionPanel.ProcessInit();
                    }
                    GroupMissionPanel.UnLoadEffct();
                    break;
                }
            case MissionType.Group:
                {
                    GroupMissionPanel.gameObject.SetActive(true);
                    if (!GroupMissionPanel.IsInited)
                    {
                        GroupMissionPanel.ProcessInit();
                    }
                    DailyMissionPanel.UnLoadEffct();
                    break;
                }
        }

        if (tabs != null)
        {
            tabs.SwitchTab((int)type);
        }
        // The id goes to OtherMissionPanel whichever type was chosen, but only once that panel has
        // been initialized; before that the id is dropped.
        if (missionId > -1)
        {
            if (OtherMissionPanel.IsInited)
            {
                OtherMissionPanel.UpdateMissionInfo(missionId, accept, updateAtOnce);
            }
        }
    }
}
