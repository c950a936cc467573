/*
 * Hosts the team screen's three tab panels (team platform, my team, applicant list) plus a no-team
 * object, and switches among them on tab events. Awake wires components from AttributeList,
 * subscribes to events and picks the opening tab. SwitchBtn hides every panel and then shows the
 * chosen one, initialising it on first show and otherwise reactivating its root. IsShowTeamTips is
 * shared by ShowTeamTips and UpdateTeamTips, so the applicant-tab red point is raised once while
 * new applicants exist and cleared once they run out. The static methods are success callbacks
 * that fire events this screen listens to.
 */
using System;
using Shark;
using UnityEngine;

public class TeamRootUILogic : ComponentBase
{
    private UICommonRightDiamondTabs m_tabsControl;

    //子界面
    TeamPlatformUILogic TeamPlatform = null;
    MyTeamUILogic MyTeam = null;
    TeamApplicantUILogic ApplyList = null;
    GameObject NoTeam = null;
    /// <summary>
    /// True while this screen has raised the applicant-tab red point. It stops the set event from
    /// firing again and tells UpdateTeamTips a clear is due.
    /// </summary>
    bool IsShowTeamTips = false;   //中央菜单小红点特殊显示

    TeamManager TeamManager
    {
        get
        {
            return GameManager.gameManager.TeamManager;
        }
    }

    /// <summary>
    /// The order matters: InitAttr must assign the sub-panels before OnEnable's ShowTeamTips reads
    /// ApplyList and before Start's SwitchBtn touches all three.
    /// </summary>
    public override void Awake()
    {
        InitAttr();
        OnEnable();
        Start();

        CreateUpdateTimer(UpdateTimerType.OneThousand);


        if (UIManager.GetUIByUIInfo(UIInfo.NeedRobatMemberTipsUI) != null)
        {
            UIManager.CloseUI(UIInfo.NeedRobatMemberTipsUI);
        }
    }
    
    private void InitAttr()
    {
        var arrtList = gameObject.GetComponent<AttributeList>();
        m_tabsControl = CheckAndAddComp<UICommonRightDiamondTabs>(arrtList.m_lstGameObj[0]);

        // Slots 1 to 3 hold the sub-panels, slot 4 the title bar and slot 5 the no-team object.
        TeamPlatform = CheckAndAddComp<TeamPlatformUILogic>(arrtList.m_lstGameObj[1], false);
        MyTeam = CheckAndAddComp<MyTeamUILogic>(arrtList.m_lstGameObj[2], false);
        ApplyList  = CheckAndAddComp<TeamApplicantUILogic>(arrtList.m_lstGameObj[3], false);
        var _UICommonTitle = CheckAndAddComp<UICommonTitle>(arrtList.m_lstGameObj[4]);
        _UICommonTitle.Init(UIInfo.TeamRootUI, true, false, MONEYTYPE._MONEY_DIAMOND, MONEYTYPE._MONEY_KNIGHTHOODCOIN, MONEYTYPE._MONEY_COIN);
        m_tabsControl.InitTabs(_UICommonTitle, false);
        NoTeam = arrtList.m_lstGameObj[5];
    }

    /// <summary>
    /// The values double as tab indices (0 platform, 1 my team, 2 applicants), and SwitchBtn,
    /// ShowTeamPlatform, OnJoinTeam and the red-point event pass them as ints, so their order must
    /// match the tab order.
    /// </summary>
    enum TeamTabType
    {
        TeamPlatformBtn_Typ,
        MyTeamTab_Type,
        ApplyListTab_Type,
    };

    /// <summary>
    /// Any index other than 1 or 2 shows the platform panel, while the raw index still goes to the
    /// tab control.
    /// </summary>
    void SwitchBtn(int index)
    {
        CloseAllPanel();
        NoTeam.SetActive(false);

        TeamTabType _TeamTabType = (TeamTabType)index;
        m_tabsControl.SwitchTab((int) _TeamTabType);

        switch (_TeamTabType)
        {
            case TeamTabType.MyTeamTab_Type:
                MyTeam.gameObject.SetActive(true);
                MyTeam.gameObject.SetActive(true);
                // The first show runs ProcessInit; later shows only reactivate the root that
                // CloseAllPanel turned off.
                if (MyTeam.IsInited)
                {
                    MyTeam.SetRootObjActive(true);
                }
                else
                {
                    MyTeam.ProcessInit();
                }
                break;
            case TeamTabType.ApplyListTab_Type:
                ApplyList.gameObject.SetActive(true);
                ApplyList.gameObject.SetActive(true);
                if (ApplyList.IsInited)
                {
                    ApplyList.SetRootObjActive(true);
                }
                else
                {
                    ApplyList.ProcessInit();
                }

                break;
            default:
                TeamPlatform.gameObject.SetActive(true);
                if (TeamPlatform.IsInited)
                {
                    TeamPlatform.SetRootObjActive(true);
                }
                else
                {
                    TeamPlatform.ProcessInit();
                }
                break;
        }

    }

    void Start()
    {
        // Opens on my team when TeamId is positive, otherwise on the platform. A positive cached
        // UI info forces my team.
        TeamTabType _TeamTabType = (TeamManager.TeamId > 0 ? TeamTabType.MyTeamTab_Type : TeamTabType.TeamPlatformBtn_Typ);
        int cacheUIInfo = UIManager.GetCacheUIInfo();
        if (cacheUIInfo > 0)
        {
            _TeamTabType = TeamTabType.MyTeamTab_Type;  //开启界面直接打开我的队伍
        }
        SwitchBtn((int)_TeamTabType);
    }

    /// <summary>
    /// Event_OnDiamondTabSelect routes tab clicks into SwitchBtn. The closing ShowTeamTips call
    /// raises the red point for applicants already pending.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTeamUI, OnJoinTeam);
        CEventManager.Instance.RegisterEvent(EEventType.Event_AddApplicant, ShowTeamTips);
        CEventManager.Instance.RegisterEvent(EEventType.Event_JointTeam, ShowTeamTips);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowTeamPlayformUI, ShowTeamPlatform);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchBtn);

       

        ShowTeamTips();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTeamUI, OnJoinTeam);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_AddApplicant, ShowTeamTips);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JointTeam, ShowTeamTips);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowTeamPlayformUI, ShowTeamPlatform);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchBtn);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// Checked on every Update so the red point clears once the applicant list empties.
    /// </summary>
    public override void Update()
    {
        UpdateTeamTips();
      
    }

    /// <summary>
    /// 检测中央菜单是否显示小红点
    /// </summary>
    void UpdateTeamTips()
    {
        if (TeamManager == null)
        {
            return;
        }
        // There is nothing to clear unless this screen raised the point.
        if (!IsShowTeamTips)
        {
            return;
        }
        if (TeamManager.LstNewApplicant.Count <= 0)
        {
            if (IsShowTeamTips)
            {
                //如果小红点显示，则要关闭掉
                IsShowTeamTips = false;
                CEventManager.Instance.FireEvent(EEventType.Event_SetDiamondTabRedPoint, (int)TeamTabType.ApplyListTab_Type, false);
            }
        }
    }
    
    //返回按钮响应
    public void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(UIInfo.TeamRootUI);
    }

    //外界调用
    private void ShowTeamPlatform()
    {
        SwitchBtn(0);
    }

    //加入队伍，刷新界面
    private void OnJoinTeam()
    {
        // Moves to my team only from the platform panel; the other tabs stay where they are.
        if (TeamPlatform.gameObject.activeSelf)
        {
            SwitchBtn(1);
        }
        ShowTeamTips();
    }

    /// <summary>
    /// Turns off both the game object and the internal root of every panel; SwitchBtn turns both
    /// back on for the chosen one.
    /// </summary>
    private void CloseAllPanel()
    {
        TeamPlatform.gameObject.SetActive(false);
        MyTeam.gameObject.SetActive(false);
        ApplyList.gameObject.SetActive(false);
        TeamPlatform.SetRootObjActive(false);
        MyTeam.SetRootObjActive(false);
        ApplyList.SetRootObjActive(false);
    }

    //显示队伍小红点
    private void ShowTeamTips()
    {
        if (TeamManager == null)
        {
            return;
        }

        if (IsShowTeamTips)
        {
            //已经显示小红点，说明已经显示过的，避免重复显示
            return;
        }
        // No red point is raised while the applicant list is already visible.
        if (ApplyList.gameObject.activeSelf)
        {
            return;
        }
        if (TeamManager.LstNewApplicant.Count > 0)
        {
            IsShowTeamTips = true;
            CEventManager.Instance.FireEvent(EEventType.Event_SetDiamondTabRedPoint, (int)TeamTabType.ApplyListTab_Type, true);
        }
    }

    //外界调用
    public static void ShowPlatformUI(bool bSuccess, params object[] param)
    {
        // Does nothing on failure; otherwise it asks the open screen to switch to the platform
        // tab.
        if (!bSuccess)
        {
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_ShowTeamPlayformUI);
    }
    //外界调用
    public static void SetTargetId(bool bSuccess, params object[] param)
    {
        if (!bSuccess)
        {
            return;
        }
        // The platform tab is requested before the target id event fires. param[0] must hold a
        // boxed int or the cast throws.
        CEventManager.Instance.FireEvent(EEventType.Event_ShowTeamPlayformUI);
        int _SetTargetId = (int)param[0];
        CEventManager.Instance.FireEvent(EEventType.Event_SetTeamPlayformTargetId, _SetTargetId);
    

    }

    //外界调用的自动匹配队伍
    public static void AutoMatch(bool bSuccess, params object[] param)
    {
        if (!bSuccess)
        {
            return;
        }
        // Same pattern as SetTargetId, but the id goes to Event_AutoFindTeam to start matching.
        CEventManager.Instance.FireEvent(EEventType.Event_ShowTeamPlayformUI);
        int _SetTargetId = (int)param[0];
        CEventManager.Instance.FireEvent(EEventType.Event_AutoFindTeam, _SetTargetId);
    }
}
