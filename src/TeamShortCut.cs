/*
 * Drives the team shortcut panel, switching among three views: a create-team panel, a solo
 * auto-match panel, and a have-team panel with up to three member rows and an experience bonus
 * display. TeamManager and the main player supply all state. Events registered in OnEnable call
 * UpdatePanel for a full redraw, or UpdateMemberInfo to redraw one member's row. Clicking a row
 * opens a popup of action buttons laid out for that member, and the handlers act on the member
 * stored in ShowIndex. Each frame, CheckToClose hides the popup when a click or touch lands
 * outside it. Click timestamps are kept across calls to enforce cooldowns on repeated requests.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using Shark;
using Games.Item;
using MemberState = Games.GlobeDefine.GameDefine_Globe.MemberState;


/// <summary>
/// Member rows, exp markers and popup buttons are bound once by fixed attribute-list slots and
/// hierarchy paths, then refreshed from TeamManager whenever team events fire.
/// </summary>
public class TeamShortCut : ComponentBase
{
    /// <summary>
    /// Three member row transforms, filled from attribute-list object slots 0-2. A row's position
    /// in this list is the team index passed to TeamManager.GetMemberByIndex and UpdateMemberHp.
    /// </summary>
    List<Transform> TeamMember = new List<Transform>();
    GameObject HaveTeamPanel = null;
    GameObject CreateTeamPanel = null;
    GameObject AutoMatchPanel = null;
    UIGrid Grid = null;
    UILabel TargetLabel = null;
    //加成
    List<Transform> AddExpTeamMemberList = new List<Transform>();
    UILabel AddExpRate = null;
    GameObject AddExpRoot = null;
    //弹出菜单
    GameObject ButtonList = null;
    GameObject SendMsgBtn = null;
    GameObject ShowPlayerBtn = null;
    GameObject AddFriendBtn = null;
    GameObject DeleteFriendBtn = null;
    GameObject BecomeLeaderBtn = null;
    GameObject ReqBecomeLeaderBtn = null;
    GameObject QuitTeamBtn = null;
    GameObject KickPlayerBtn = null;
    UISprite ButtonListBg = null;
    //组队满人开启的自动匹配界面
    GameObject AutoMatch = null;
    GameObject MemberAutoMatch = null;
    UILabel TeamTarget = null;
    UILabel MemberCount = null;
    GameObject DianFengLevelPrefab = null;
    //队员门派图标
    string[] MenPaiSprite = { "Roleicon_01_2", "Roleicon_02_2", "Roleicon_03_2", "Roleicon_04_2" };

    /// <summary>
    /// Resolved through GameManager on every access rather than cached, so the null checks in the
    /// handlers test the live manager.
    /// </summary>
    TeamManager TeamManager { get { return GameManager.gameManager.TeamManager; } }

    TeamShipData TeamShipData { get { return GameManager.gameManager.PlayerDataPool.TeamShipData; } }

    Obj_MainPlayer vMainPlayer { get { return Singleton<ObjManager>.Instance.MainPlayer; } }
    //弹出按钮大小
    float ButtonHeight = 42;
    /// <summary>
    /// Together with ButtonHeight 42, this gives GetButtonPosition its layout: slot n sits at y =
    /// -24 - 42n, so slot 2 is at -108.
    /// </summary>
    float OffsetY = 24;

    /// <summary>
    /// Team index of the member whose popup is open, or -1 when it is closed. CheckToClose does
    /// nothing while this is -1. The popup handlers read it to find their target member.
    /// </summary>
    int ShowIndex = -1;
    /// <summary>
    /// The "Select" child of the most recently clicked row. IsCollided counts a hit on it as inside
    /// the popup, so clicking the open row again does not close the popup.
    /// </summary>
    GameObject MemberBtn = null;

    //按钮时间
    float ButtonDuration = 8;

    //请求成为队长时间
    float BecomeLeaderStartTime = 0;
    /// <summary>
    /// These Time.time stamps and BecomeLeaderStartTime are set only after a request is sent.
    /// Because they start at 0, the first request is also held back until Time.time passes
    /// ButtonDuration.
    /// </summary>
    float BoardTeamShipClickTime = 0;
    float GetOffTeamShipClickTime = 0;

    //off-line和on-line头像的颜色设置
    Color32 m_OnLineColor = new Color32(255, 235, 4, 255);
    /// <summary>
    /// The online and offline colours are the final tint written to a member's HP bar sprite in
    /// UpdateMemberHp.
    /// </summary>
    Color32 m_NotOnLineColor = new Color32(0, 0, 0, 255);

    //菜单坐标及间隔
    float lstX = 186;
    /// <summary>
    /// The popup is anchored at x 186 and y = 120 - 66 * row, so row 1 gives y 54.
    /// </summary>
    float lstY = 120;
    float lstOffsetY = 66;

    #region 初始化函数
    /// <summary>
    /// InitAttr must run first, because the panels and widgets it binds are used by UpdatePanel,
    /// which OnEnable calls here to register the event handlers and draw the initial state.
    /// </summary>
    public override void Awake()
    {
        InitAttr();

        ShowIndex = -1;

        OnEnable();

        CreateUpdateTimer(UpdateTimerType.FRAME);

    }

    /// <summary>
    /// Looks up the panels and popup buttons by fixed child paths. A missing path returns null from
    /// Find and throws at .gameObject, so the prefab hierarchy must match these names.
    /// ButtonDuration is reset to 6 here, replacing the field's initial value.
    /// </summary>
    void InitAttr()
    {
        HaveTeamPanel = transform.Find("HaveTeamPanel").gameObject;
        CreateTeamPanel = transform.Find("CreateTeamPanel").gameObject;
        AutoMatchPanel = transform.Find("AutoMatchPanel").gameObject;

        ButtonList = transform.Find("HaveTeamPanel/ButtonPanel/ButtonList").gameObject;
        SendMsgBtn = transform.Find("HaveTeamPanel/ButtonPanel/ButtonList/SendMsgBtn").gameObject;
        ShowPlayerBtn = transform.Find("HaveTeamPanel/ButtonPanel/ButtonList/ShowPlayerBtn").gameObject;
        AddFriendBtn = transform.Find("HaveTeamPanel/ButtonPanel/ButtonList/AddFriendBtn").gameObject;
        DeleteFriendBtn = transform.Find("HaveTeamPanel/ButtonPanel/ButtonList/DeleteFriendBtn").gameObject;
        BecomeLeaderBtn = transform.Find("HaveTeamPanel/ButtonPanel/ButtonList/BecomeLeaderBtn").gameObject;
        ReqBecomeLeaderBtn = transform.Find("HaveTeamPanel/ButtonPanel/ButtonList/RequestBecomeLeaderBtn").gameObject;
        QuitTeamBtn = transform.Find("HaveTeamPanel/ButtonPanel/ButtonList/QuitTeamBtn").gameObject;
        KickPlayerBtn = transform.Find("HaveTeamPanel/ButtonPanel/ButtonList/KickPlayerBtn").gameObject;

        AutoMatch = transform.Find("HaveTeamPanel/TeamMatchPanel").gameObject;
        MemberAutoMatch = transform.Find("HaveTeamPanel/MemberMatchPanel").gameObject;

        ButtonDuration = 6f;
        BecomeLeaderStartTime = 0f;
        BoardTeamShipClickTime = 0f;
        GetOffTeamShipClickTime = 0f;

        AttrMakeRef();
    }

    /// <summary>
    /// Binds widgets by fixed attribute-list slots. Objects 0-2 are rows, 3 the grid, 4 the
    /// exp-rate label, 5 the level prefab, 6-8 the exp markers and 9 the exp root. Labels 0-2 and
    /// buttons 0-15 are also read. Each list needs at least that many entries or indexing throws.
    /// </summary>
    void AttrMakeRef()
    {
        AttributeList attrList = GetAttrList();

        var objList = attrList.m_lstGameObj;
        var lstTxt = attrList.m_lstLabel;

        for (int i = 0; i < 3; i++)
        {
            TeamMember.Add(objList[i].transform);
        }

        Grid = objList[3].GetComponent<UIGrid>();
        TargetLabel = lstTxt[0];
        AddExpRate = objList[4].GetComponent<UILabel>();
        ButtonListBg = attrList.m_lstSprite[0];
        TeamTarget = lstTxt[1];
        MemberCount = lstTxt[2];
        DianFengLevelPrefab = objList[5];

        for (int i = 6; i <= 8; i++)
        {
            AddExpTeamMemberList.Add(objList[i].transform);
        }
        AddExpRoot = objList[9];

        //btn
        var list = attrList.m_lstUIButton;
        BtnAddClick(list[0], OnCreateTeamBtnClick);
        BtnAddClick(list[1], OnAddTeamBtnClick);
        BtnAddClick(list[2], OnCancleAutoMatchBtnClick);

        // Buttons 3-5 each pass their matching row object (objects 0-2) to OnTeamMemberBtnClick.
        // That handler parses the object's name as the team index, so each row's name must be that
        // number.
        for (int i = 3; i <= 5; i++)
        {
            list[i].onClick.Add(new EventDelegate(new EventDelegate.CallbackWithGO(OnTeamMemberBtnClick), objList[i - 3]));
        }

        BtnAddClick(list[6], OnSendMessageBtnClick);
        BtnAddClick(list[7], OnLookPlayerBtnClick);
        BtnAddClick(list[8], OnAddFriendBtnClick);
        BtnAddClick(list[9], OnBecomeLeaderBtnClick);
        BtnAddClick(list[10], OnKickPlayerBtnClick);
        BtnAddClick(list[11], OnQuitTeamBtnClick);
        BtnAddClick(list[12], OnDeleteFriendBtnClick);
        BtnAddClick(list[13], OnReqBecomeLeaderBtnClick);
        BtnAddClick(list[14], OnLeaveAutoMatchBtnClick);
        // Button slots 11 and 15 both call OnQuitTeamBtnClick.
        BtnAddClick(list[15], OnQuitTeamBtnClick);
    }
    void BtnAddClick(UIButton btn, EventDelegate.Callback callback)
    {
        btn.onClick.Add(new EventDelegate(callback));
    }
    /// <summary>
    /// The handlers are removed in OnDisable, so events fired while disabled are missed. The
    /// UpdatePanel call after registering redraws from the current team state.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTeamShortCut, UpdatePanel);
        CEventManager.Instance.RegisterEvent<long, bool>(EEventType.Event_UpdateTeamMemberInfo, UpdateMemberInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnChangeName, UpdatePanel);

        UpdatePanel();
    }

    /// <summary>
    /// Guarded by IsInited so that a show before initialization does not touch unbound widgets.
    /// </summary>
    public void OnShow()
    {
        if (IsInited)
        {
            UpdatePanel();
        }
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTeamShortCut, UpdatePanel);
        CEventManager.Instance.UnRegisterEvent<long, bool>(EEventType.Event_UpdateTeamMemberInfo, UpdateMemberInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnChangeName, UpdatePanel);
    }
    /// <summary>
    /// Calls OnDisable so that the three event registrations are removed when the component is
    /// destroyed.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();

    }

    public override void Update()
    {
        CheckToClose();
        
    }
    #endregion

    #region 事件处理函数
    /// <summary>
    /// Caches value 1 for TeamUI before showing it, then asks TeamManager to build a team with the
    /// user's current auto-match target id.
    /// </summary>
    public void OnCreateTeamBtnClick()
    {
        UIManager.AddCacheUIInfoToUI(UIInfo.TeamUI, 1);
        UIManager.ShowUI(UIInfo.TeamUI);
        GameManager.Instance.TeamManager.RequestBuildTeam(GameManager.Instance.TeamManager.UserAutoMatchTargetId);
    }
    public void OnAddTeamBtnClick()
    {
        UIManager.ShowUI(UIInfo.TeamUI);
    }

    /// <summary>
    /// Opens TeamUI and passes TeamRootUILogic.ShowPlatformUI to it.
    /// </summary>
    public void OnInvateBtnClick()
    {
        UIManager.ShowUI(UIInfo.TeamUI, TeamRootUILogic.ShowPlatformUI);
        
    }
    /// <summary>
    /// Redraws right after cancelling, so UpdateBuildPanel picks the create or auto-match panel
    /// from the updated UserAutoMatchTargetId.
    /// </summary>
    public void OnCancleAutoMatchBtnClick()
    {
        vMainPlayer.OnUserCancleAutoMatch();

        UpdatePanel();
    }

    /// <summary>
    /// Team leader only. The checks run in order: first ship entry unlocked, a ship selected,
    /// DimensionId 0, no combat limit, no blood awakening, then the cooldown. Each failing check
    /// shows its tip and stops. Example: last click at 100 s and now 102.3 s gives remainCd 2.3,
    /// below 6, so the tip shows Max(1, round(3.7)) = 4.
    /// </summary>
    public void OnBoardTeamShipBtnClick()
    {
        if (!vMainPlayer.IsTeamLeader())
        {
            return;
        }

        var inst = Shark.DataInstance<Shark.Tab_TeamShip>.Instance;
        // First() requires the TeamShip table to have at least one row; only that first entry's
        // unlock state is tested.
        var d = inst.ListData.First();
        if (!GameManager.gameManager.PlayerDataPool.TeamShipData.ActiveById(d.ID))
        {
            MessageTipManager.ShowTips(1072, d.UnlockParam);
            return;
        }

        if (TeamShipData.SelectedId <= 0)
        {
            MessageTipManager.ShowTips(1060);
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.DimensionId != 0)
        {
            MessageTipManager.ShowTips(1066);
            return;
        }

        if (vMainPlayer.IsCombatLimit)
        {
            MessageTipManager.ShowTips(1055);
            return;
        }
        if (vMainPlayer.BloodAwakenId >= 0)
        {
            MessageTipManager.ShowTips(3423);
            return;
        }

        float remainCd = Time.time - BoardTeamShipClickTime;
        if (remainCd < ButtonDuration)
        {
            MessageTipManager.ShowTips(10312, Mathf.Max(1, Convert.ToInt32(ButtonDuration - remainCd)));
            return;
        }

        Shark.CG_RequestTeamShip_Ask rankMessage = new Shark.CG_RequestTeamShip_Ask();
        rankMessage.IsBoard = true;
        Shark.NetworkSystem.Instance.SendMessage(rankMessage);

        BoardTeamShipClickTime = Time.time;
    }

    /// <summary>
    /// Leader only, and only while TeamManager.TeamShipId is not negative. It keeps its own
    /// cooldown stamp, separate from boarding, so the two requests do not block each other.
    /// </summary>
    public void OnGetOffTeamShipBtnClick()
    {
        if (!vMainPlayer.IsTeamLeader())
        {
            return;
        }
        if (TeamManager.TeamShipId < 0)
        {
            return;
        }

        float remainCd = UnityEngine.Time.time - GetOffTeamShipClickTime;
        if (remainCd < ButtonDuration)
        {
            MessageTipManager.ShowTips(10312, Mathf.Max(1, Convert.ToInt32(ButtonDuration - remainCd)));
            return;
        }

        Shark.CG_RequestTeamShip_Ask rankMessage = new Shark.CG_RequestTeamShip_Ask();
        rankMessage.IsBoard = false;
        Shark.NetworkSystem.Instance.SendMessage(rankMessage);

        GetOffTeamShipClickTime = Time.time;
    }

    public void OnFollowBtnClick()
    {
        if (!vMainPlayer.CanFollowLeader())
        {
            return;
        }

        TeamManager.RequestTeamFollow();
    }

    /// <summary>
    /// Only non-leaders act here. Inside a team ship it asks the server to get off. Otherwise it
    /// leaves follow locally and halts motion: a flying player resets to fly idle, anyone else
    /// requests a stop.
    /// </summary>
    public void OnOutFollowBtnClick()
    {
        if (vMainPlayer.IsTeamLeader())
        {
            return;
        }

        if (vMainPlayer.IsInTeamShip())
        {
            Shark.CG_RequestGetOffTeamShip rankMessage = new Shark.CG_RequestGetOffTeamShip();
            Shark.NetworkSystem.Instance.SendMessage(rankMessage);
        }
        else
        {
            vMainPlayer.LeaveTeamFollow(true);
            if (vMainPlayer.IsFlyMoving)
            {
                vMainPlayer.ResetToFlyIdle(true);
            }
            else
            {
                vMainPlayer.RequestStopMove(true);
            }
        }
    }

    public void OnTeamItemBtnClick()
    {

    }

    /// <summary>
    /// A name that does not parse as an int is ignored. Clicking the row that is already open is a
    /// no-op, so its popup and highlight stay as they are.
    /// </summary>
    public void OnTeamMemberBtnClick(GameObject go)
    {

        int nIndex = -1;
        if(!int.TryParse(go.name,out nIndex))
        {
            return;
        }

        if (ShowIndex == nIndex)
        {
            return;
        }

        var trans = go.transform.Find("Select");
        if (trans != null)
        {
            MemberBtn = trans.gameObject;
        }

        ShowButtonList(nIndex);
    }

    /// <summary>
    /// Does nothing in another world. An offline member only gets tip 2716 and the popup stays
    /// open. Otherwise it opens a chat to the member and hides the popup.
    /// </summary>
    public void OnSendMessageBtnClick()
    {
        TeamMemberUnit member = TeamManager.GetMemberByIndex(ShowIndex);
        if (member == null)
        {
            return;
        }

        if (Utils.IsInOtherWorld(true,0))
        {
            return;
        }

        if (!member.Online)
        {
            MessageTipManager.ShowTips(2716);
        }
        else
        {
            GameManager.gameManager.FriendManager.SendMessage(member.CharGuid);
            HideButtonList();
        }
    }

    /// <summary>
    /// Asks the server for the member's info with MemberRequest set. Offline members get tip 2716
    /// instead, and the popup stays open.
    /// </summary>
    public void OnLookPlayerBtnClick()
    {
        if (TeamManager == null)
        {
            return;
        }

        TeamMemberUnit member = TeamManager.GetMemberByIndex(ShowIndex);
        if (member == null)
        {
            return;
        }

        if (!member.Online)
        {
            MessageTipManager.ShowTips(2716);
        }
        else
        {
            Shark.CG_ChatUserInfo_Ask rankMessage = new Shark.CG_ChatUserInfo_Ask();
            rankMessage.Guid = member.CharGuid;
            rankMessage.MemberRequest = true;
            NetworkSystem.Instance.SendMessage(rankMessage);
            HideButtonList();
        }
    }

    /// <summary>
    /// Unlike messaging, this has no online check; only the other-world test can block it.
    /// </summary>
    public void OnAddFriendBtnClick()
    {
        if (TeamManager == null)
        {
            return;
        }

        TeamMemberUnit member = TeamManager.GetMemberByIndex(ShowIndex);
        if (member == null)
        {
            return;
        }
        if (Utils.IsInOtherWorld(true,0))
        {
            return;
        }
        GameManager.gameManager.FriendManager.PreAddOrDelFriend(member.Name, (int)member.MenPai, member.Level, member.CharGuid, true, member.Sex);
        HideButtonList();
    }

    public void OnDeleteFriendBtnClick()
    {
        if (TeamManager == null)
        {
            return;
        }

        TeamMemberUnit member = TeamManager.GetMemberByIndex(ShowIndex);
        if (member == null)
        {
            return;
        }
        if (Utils.IsInOtherWorld(true,0))
        {
            return;
        }

        GameManager.gameManager.FriendManager.PreAddOrDelFriend(member.Name, (int)member.MenPai, member.Level, member.CharGuid, false, member.Sex);
        HideButtonList();
    }

    /// <summary>
    /// Requires the main player to be team leader and the target to be online. Leadership cannot be
    /// handed over inside a team ship (tip 1045).
    /// </summary>
    public void OnBecomeLeaderBtnClick()
    {
        if (TeamManager == null)
        {
            return;
        }

        TeamMemberUnit member = TeamManager.GetMemberByIndex(ShowIndex);
        if (member == null)
        {
            return;
        }

        if (vMainPlayer == null)
        {
            return;
        }

        if (!vMainPlayer.IsInTeam())
        {
            return;
        }

        if (!member.Online)
        {
            MessageTipManager.ShowTips(2716);
        }
        else
        {
            if (!vMainPlayer.IsTeamLeader())
            {
                return;
            }

            if (vMainPlayer.IsInTeamShip())
            {
                MessageTipManager.ShowTips(1045);
            }
            else
            {
                TeamManager.RequestAppointLeader(member.CharGuid);
                HideButtonList();
            }
        }
    }

    /// <summary>
    /// For non-leader team members. Cooldown works as in boarding, using BecomeLeaderStartTime.
    /// Blocked with tip 1078 while TeamShipId is positive. Tip 1077 is shown after the request is
    /// sent, and the stamp is set after that.
    /// </summary>
    public void OnReqBecomeLeaderBtnClick()
    {
        if (vMainPlayer == null)
        {
            return;
        }

        if (!vMainPlayer.IsInTeam())
        {
            return;
        }
        if (vMainPlayer.IsTeamLeader())
        {
            return;
        }

        float remainCd = Time.time - BecomeLeaderStartTime;

        if (remainCd < ButtonDuration)
        {
            MessageTipManager.ShowTips(10312, Mathf.Max(1, Convert.ToInt32(ButtonDuration - remainCd)));
            return;
        }

        if (TeamManager.TeamShipId > 0)
        {
            MessageTipManager.ShowTips(1078);
            return;
        }

        TeamManager.RequestBecomeLeader();

        MessageTipManager.ShowTips(1077);
        BecomeLeaderStartTime = Time.time;

        HideButtonList();
    }

    /// <summary>
    /// Quitting and kicking use the same RequestQuitTeam call; here it gets the main player's own
    /// GUID.
    /// </summary>
    public void OnQuitTeamBtnClick()
    {
        if (TeamManager == null)
        {
            return;
        }

        TeamManager.RequestQuitTeam(vMainPlayer.GUID);
        HideButtonList();
    }

    public void OnKickPlayerBtnClick()
    {
        if (TeamManager == null)
        {
            return;
        }

        TeamMemberUnit member = TeamManager.GetMemberByIndex(ShowIndex);
        if (member == null)
        {
            return;
        }

        TeamManager.RequestQuitTeam(member.CharGuid);
        HideButtonList();
    }

    /// <summary>
    /// Re-sends the current target and level limits with the AutoMatch flag flipped, so the same
    /// button switches team auto-match on and off.
    /// </summary>
    public void OnLeaveAutoMatchBtnClick()
    {
        TeamManager.RequestChangeTeamTarget(TeamManager.AutoMatchTargetId, TeamManager.MinLimit, TeamManager.MaxLimit, !TeamManager.AutoMatch);
    }

    #endregion

    #region  刷新界面
    /// <summary>
    /// Does nothing when there is no main player. Outside a team it draws the build panels, inside
    /// a team the have-team panel.
    /// </summary>
    void UpdatePanel()
    {
        if (vMainPlayer == null)
        {
            return;
        }

        if (!vMainPlayer.IsInTeam())
        {
            UpdateBuildPanel();
        }
        else
        {
            UpdateHaveTeamPanel();
        }
    }

    /// <summary>
    /// A positive UserAutoMatchTargetId means the player is matching alone. That shows the
    /// auto-match panel with the target's name; otherwise the create panel is shown.
    /// </summary>
    void UpdateBuildPanel()
    {
        HaveTeamPanel.SetActive(false);

        bool bAutoMatch = TeamManager.UserAutoMatchTargetId > 0;

        CreateTeamPanel.SetActive(!bAutoMatch);
        AutoMatchPanel.SetActive(bAutoMatch);

        if (bAutoMatch)
        {
            UpdateAutoMatch();
        }
    }

    /// <summary>
    /// Every full refresh closes the popup and resets ShowIndex to -1 before the rows are redrawn.
    /// </summary>
    void UpdateHaveTeamPanel()
    {
        CreateTeamPanel.SetActive(false);
        AutoMatchPanel.SetActive(false);

        HaveTeamPanel.SetActive(true);

        HideButtonList();

        // A leader whose team is auto-matching sees the match progress view in place of the member
        // rows.
        if (TeamManager.AutoMatch && vMainPlayer.IsTeamLeader())
        {
            UpdateTeamAutoMatch();
        }
        else
        {
            UpdateTeamMemberInfo();
        }
    }

    void UpdateTeamMemberInfo()
    {
        AutoMatch.SetActive(false);
        Grid.gameObject.SetActive(true);
        UpdateTeamMamber();
    }

    /// <summary>
    /// The member count is shown against a fixed 3. Each exp marker is marked NoMember for an empty
    /// slot (CharGuid &lt; 0) or an offline member, otherwise SameScene or OtherScene. Example: 2
    /// members, one offline, gives "2/3".
    /// </summary>
    void UpdateTeamAutoMatch()
    {
        AutoMatch.SetActive(true);
        MemberAutoMatch.SetActive(false);
        Grid.gameObject.SetActive(false);

        Shark.Tab_TeamPlatform targetData = Shark.DataInstance<Shark.Tab_TeamPlatform>.Instance.GetDataById(TeamManager.AutoMatchTargetId);
        if(targetData != null)
        {
            UIManager.SetLabel(TeamTarget, targetData.Name);
        }
        UIManager.SetLabel(MemberCount, string.Format("{0}/{1}", TeamManager.MemberCountIncludeRobot, 3));

        for (int i = 0; i < AddExpTeamMemberList.Count; i++)
        {
            TeamMemberUnit member = TeamManager.GetMemberByIndex(i);
            if (member.CharGuid < 0)
            {
                UpdateAddExpMemberInfo(AddExpTeamMemberList[i], MemberState.NoMember);
            }
            else
            {
                MemberState state = TeamManager.IsTeamMemberInSameScene(i) ? MemberState.SameScene : MemberState.OtherScene;
                if (!member.Online)
                {
                    state = MemberState.NoMember;
                }
                UpdateAddExpMemberInfo(AddExpTeamMemberList[i], state);
            }
        }
        UpdateAddExpLabel();
    }

    public void UpdateAutoMatch()
    {
        Shark.Tab_TeamPlatform targetData = Shark.DataInstance<Shark.Tab_TeamPlatform>.Instance.GetDataById(TeamManager.UserAutoMatchTargetId);
        if(targetData != null)
        {
            UIManager.SetLabel(TargetLabel, targetData.Name);
        }
    }

    /// <summary>
    /// Rows for empty slots are hidden, so the grid is repositioned after all three are drawn. A
    /// non-leader sees MemberAutoMatch while the team auto-matches with at most 2 members, robots
    /// included.
    /// </summary>
    public void UpdateTeamMamber()
    {
        for (int i = 0; i < 3; i++)
        {
            SetTeamMemberItem(i);
        }
        Grid.Reposition();
        UpdateAddExpLabel();

        MemberAutoMatch.SetActive(false);

        if (TeamManager.MemberCountIncludeRobot <= 2 && TeamManager.AutoMatch && !vMainPlayer.IsTeamLeader())
        {
            MemberAutoMatch.SetActive(true);
        }
    }

    /// <summary>
    /// A CharGuid below 0 marks an empty slot. Its row is hidden and its exp marker is set to
    /// NoMember; otherwise every child widget is filled from the member's data.
    /// </summary>
    public void SetTeamMemberItem(int nIndex)
    {
        var trans = TeamMember[nIndex];
        if (trans == null)
        {
            return;
        }

        TeamMemberUnit member = TeamManager.GetMemberByIndex(nIndex);
        if (member == null)
        {
            return;
        }

        if (member.CharGuid < 0)
        {
            trans.gameObject.SetActive(false);

            if (nIndex < AddExpTeamMemberList.Count)
            {
                UpdateAddExpMemberInfo(AddExpTeamMemberList[nIndex], MemberState.NoMember);
            }
        }
        else
        {
            trans.gameObject.SetActive(true);

            Transform root = trans;
            UILabel label = null;
            UISprite sprite = null;
            bool bOnLine = member.Online;

            //队长
            trans = root.Find("Captain");
            if (trans != null)
            {
                trans.gameObject.SetActive((member.CharGuid == TeamManager.GuidTeamLeader));
            }

            //门派
            trans = root.Find("MenPai");
            if (trans != null)
            {
                sprite = trans.GetComponent<UISprite>();
                // MenPai / 10 - 1 selects the icon: MenPai 10 maps to index 0 and 40 to index 3.
                // With four icons, MenPai must lie in 10..49.
                UIManager.SetSprite(sprite, MenPaiSprite[member.MenPai / 10 - 1]);
            }

            //头像
            trans = root.Find("HeadIcon");
            if (trans != null)
            {
                sprite = trans.GetComponent<UISprite>();
                // Online members get the normal head icon, offline ones the grey variant from
                // SetHeadIconHui.
                if (bOnLine)
                {
                    GameManager.Instance.SetHeadIcon(sprite, member.MenPai, member.Sex);
                }
                else
                {
                    GameManager.Instance.SetHeadIconHui(sprite, member.MenPai, member.Sex);
                }

            }

            //名字
            trans = root.Find("Name");
            if (trans != null)
            {
                label = trans.GetComponent<UILabel>();
                UIManager.SetLabel(label, member.Name);
            }

            //等级
            trans = root.Find("Level");
            if (trans != null)
            {
                GameObject dianFengLv = null;
                // The level widget is created from the prefab on the first draw and reused from
                // child 0 afterwards, so repeated refreshes do not add copies.
                if (trans.childCount <= 0)
                {
                    dianFengLv = GameObject.Instantiate(DianFengLevelPrefab, trans);
                }
                else
                {
                    dianFengLv = trans.GetChild(0).gameObject;
                }
                var lvLogic = this.CheckAndAddComp<DianFengLevelLogic>(dianFengLv);
                if (lvLogic != null)
                {
                    lvLogic.SetLevel(member.Level, true, 18, "[36E664FF]", 24f);
                }
            }

            //境界
            trans = root.Find("Realm");
            if (trans != null)
            {
                label = trans.GetComponent<UILabel>();
                var d = Shark.DataInstance<Shark.Tab_AdvancedBase>.Instance.GetDataById(member.Realm);
                if (d != null)
                {
                    UIManager.SetLabel(label, d.Name);
                }
            }

            //死亡
            trans = root.Find("Die");
            if (trans != null)
            {
                // Shown only for an offline member with HP at or below 0. When this method reaches
                // UpdateMemberHp below, that call sets this same Die object inactive.
                trans.gameObject.SetActive(!bOnLine && member.CurHp <= 0);
            }

            //Off_Line
            trans = root.Find("OffLine");
            if (trans != null)
            {
                trans.gameObject.SetActive(!bOnLine);
            }

            // If the main player is missing from the team, the method returns here. The row then
            // keeps its old scene labels, exp marker and HP bar.
            TeamMemberUnit meMember = TeamManager.GetMemberByGuid(vMainPlayer.GUID);
            if (meMember == null)
            {
                return;
            }

            bool bSameScene = TeamManager.IsTeamMemberInSameScene(nIndex);

            //当前地图
            trans = root.Find("SameScene");
            if (trans != null)
            {
                trans.gameObject.SetActive(bSameScene && bOnLine);
                if (bSameScene && bOnLine)
                {
                    // A robot row in the same scene shows the main player's own scene ids instead
                    // of its own.
                    if (member.IsRobot)
                    {
                        UITool.SetSceneLabel(trans.GetComponent<UILabel>(), meMember.SceneClassId, meMember.SceneInstId);
                    }
                    else
                    {
                        UITool.SetSceneLabel(trans.GetComponent<UILabel>(), member.SceneClassId, member.SceneInstId);
                    }
                }
            }

            //其他地图
            trans = root.Find("OtherScene");
            if (trans != null)
            {
                trans.gameObject.SetActive(!bSameScene && bOnLine);
                if (!bSameScene && bOnLine)
                {
                    UITool.SetSceneLabel(trans.GetComponent<UILabel>(), member.SceneClassId, member.SceneInstId);
                }
            }

            //大玩咖图标
            trans = root.Find("DaWanKaIcon");
            if (trans != null)
            {
                var data = GameManager.gameManager.PlayerDataPool.QQGameData;
                data.SetDaWanKaIcon(trans.GetComponent<UISprite>(), member.QQDaWanKaInfo);
            }

            //Near
            MemberState state = (MemberState)(bSameScene ? 0 : 1);
            if (!bOnLine)
            {
                state = MemberState.NoMember;
            }

            UpdateAddExpMemberInfo(AddExpTeamMemberList[nIndex], state);
            UpdateMemberHp(nIndex, bOnLine);
        }
    }

    /// <summary>
    /// At most one of the SameScene, OtherScene and NoMember children is active, the one matching
    /// eState; children that are absent are skipped.
    /// </summary>
    void UpdateAddExpMemberInfo(Transform t, MemberState eState)
    {
        Transform sameScene = t.Find("SameScene");
        if (sameScene != null)
        {
            sameScene.gameObject.SetActive(eState == MemberState.SameScene);
        }

        Transform otherScene = t.Find("OtherScene");
        if (otherScene != null)
        {
            otherScene.gameObject.SetActive(eState == MemberState.OtherScene);
        }

        Transform noMember = t.Find("NoMember");
        if (noMember != null)
        {
            noMember.gameObject.SetActive(eState == MemberState.NoMember);
        }
    }

    /// <summary>
    /// In copy scene 702 the bonus is hidden. Elsewhere each same-scene member adds 15%, so 3
    /// members give "EXP+45%". The activeSelf checks skip SetActive calls when the state is already
    /// right. The pooled StringBuilder is recycled after ToString.
    /// </summary>
    void UpdateAddExpLabel()
    {
        int curSceneId = GameManager.gameManager.PlayerDataPool.CopySceneId;
        if (curSceneId == 702)
        {
            if (AddExpRoot.activeSelf)
            {
                AddExpRoot.SetActive(false);
            }
        }
        else
        {
            int addExp = TeamManager.GetTeamMemberSameSceneCount() * 15;

            if (!AddExpRoot.activeSelf)
            {
                AddExpRoot.SetActive(true);
            }

            StringBuilder str = MyStrBuilder.Get();
            str.Append("EXP+");
            str.Append(addExp);
            str.Append("%");
            string strRate = str.ToString();
            MyStrBuilder.Recycle(str);
            UIManager.SetLabel(AddExpRate,
                strRate);
        }
    }

    /// <summary>
    /// Fills the Hp bar with CurHp / MaxHp, or with a full bar when MaxHp is 0 or less.
    /// </summary>
    void UpdateMemberHp(int nIndex, bool isOnLine)
    {
        var trans = TeamMember[nIndex];
        if (trans == null)
        {
            return;
        }

        TeamMemberUnit member = TeamManager.GetMemberByIndex(nIndex);
        if (member == null)
        {
            return;
        }

        Transform root = trans;
        UISprite sprite = null;

        trans = root.Find("Hp");
        if (trans != null)
        {
            UIProgressBar progressBar = trans.GetComponent<UIProgressBar>();
            if (progressBar != null)
            {
                long curhp = member.CurHp;
                long maxHp = member.MaxHp;

                // Example: CurHp 456 and MaxHp 1000 give 0.456, shown as 46%.
                float fValue = member.MaxHp <= 0 ? 1.0f : ((float)curhp / (float)maxHp);

                progressBar.Set(fValue, true);

                //设置颜色
                sprite = trans.GetComponent<UISprite>();
                if (sprite != null)
                {
                    if (member.CharGuid == vMainPlayer.GUID)
                    {
                        sprite.color = Color.yellow;
                    }
                    else
                    {
                        sprite.color = Color.white;
                    }

                    //设置颜色会被覆盖
                    sprite.color = isOnLine ? m_OnLineColor : m_NotOnLineColor;
                }

                // The Hp bar must have a Percent child; GetComponent on a null transform throws.
                Transform transLabel = progressBar.transform.Find("Percent");
                UILabel labelPercent = transLabel.GetComponent<UILabel>();

                fValue *= 100;
                // Any HP above zero shows at least 1%: 0.004 becomes 0.4, which rounds to 0 and is
                // raised to 1. Exactly zero stays "0%".
                if (fValue > 0)
                {
                    fValue = Mathf.Max(1, System.Convert.ToInt32(fValue));
                }

                UIManager.SetLabel(labelPercent, fValue.ToString() + "%");
            }
        }

        trans = root.Find("Die");
        if (trans != null)
        {
            trans.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Handler for Event_UpdateTeamMemberInfo. Outside the leader auto-match view it redraws only
    /// the row whose CharGuid matches lUserGuid. It then repeats the grid, exp-label and
    /// MemberAutoMatch updates done by UpdateTeamMamber.
    /// </summary>
    void UpdateMemberInfo(long lUserGuid, bool nNeedToChangeModel)
    {
        if (TeamManager.AutoMatch && vMainPlayer.IsTeamLeader())
        {
            UpdateTeamAutoMatch();
        }
        else
        {
            for (int i = 0; i < 3; i++)
            {
                TeamMemberUnit member = TeamManager.GetMemberByIndex(i);

                if (member == null)
                {
                    continue;
                }

                if (member.CharGuid == lUserGuid)
                {
                    SetTeamMemberItem(i);
                    break;
                }
            }

            Grid.Reposition();
            UpdateAddExpLabel();

            MemberAutoMatch.SetActive(false);

            if (TeamManager.MemberCountIncludeRobot <= 2 && TeamManager.AutoMatch && !vMainPlayer.IsTeamLeader())
            {
                MemberAutoMatch.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Lays out the popup for the member at nIndex, using a running slot counter num so that only
    /// visible buttons take space. Example for a leader opening another player with messaging
    /// enabled: Send 0, Show 1, Add/Delete 2, BecomeLeader 3, Kick 4, Quit 5. That gives num 6 and
    /// a background height of (int)(6 + 6 * 42) = 258.
    /// </summary>
    public void ShowButtonList(int nIndex)
    {
        ButtonListBg.gameObject.SetActive(true);

        TeamMemberUnit member = TeamManager.GetMemberByIndex(nIndex);
        if (member == null)
        {
            return;
        }

        ShowIndex = nIndex;

        //自己在队伍中的位置
        int TeamMyPos = TeamManager.GetMemberPosition(vMainPlayer.GUID);
        if (TeamMyPos >= 0)
        {
            //如果选中的位置在自己后面则直接减1去掉自己
            if (nIndex > TeamMyPos)
            {
                nIndex -= 1;
            }
        }

        //设置高亮区域
        SetHeighLight(ShowIndex, true);
        ButtonList.SetActive(true);
        // Example: with the main player at position 0, clicking row 2 gives nIndex 1, so the popup
        // y is 120 - 66 = 54.
        ButtonList.transform.localPosition = new Vector3(lstX, lstY - nIndex * lstOffsetY, 0);
        ButtonListBg.transform.localPosition = ButtonList.transform.localPosition;

        int num = 0;

        bool isCaptain = vMainPlayer.IsTeamLeader();
        bool isMe = (member.CharGuid == vMainPlayer.GUID);
        bool isFriend = GameManager.gameManager.FriendManager.IsFriend(member.CharGuid);
        // Private messaging is offered when the player is level 110 or above, or VIP level 6 or
        // above.
        bool isSendMsgOpen = GameManager.gameManager.PlayerDataPool.AttrData.Level >= 110 || GameManager.gameManager.PlayerDataPool.VipLvl >= 6;
        bool isRobot = member.IsRobot;

        // A robot gets only the Kick button, at slot 2 nudged up by 10. The background is
        // ButtonDuration + 42 = 48 high and moved down by 75.
        if (isRobot)
        {
            SendMsgBtn.SetActive(false);
            ShowPlayerBtn.SetActive(false);
            AddFriendBtn.SetActive(false);
            DeleteFriendBtn.SetActive(false);
            BecomeLeaderBtn.SetActive(false);
            ReqBecomeLeaderBtn.SetActive(false);
            QuitTeamBtn.SetActive(false);

            KickPlayerBtn.SetActive(true);
            KickPlayerBtn.transform.localPosition = GetButtonPosition(num + 2) + new Vector3(0, 10, 0);

            ButtonListBg.height = (int)(ButtonDuration + (num + 1) * ButtonHeight); ;
            ButtonListBg.transform.localPosition += new Vector3(0, -75, 0);

        }
        else
        {
            //私聊是否开启
            if (isMe)
            {
                SendMsgBtn.SetActive(false);
                ShowPlayerBtn.SetActive(false);
                AddFriendBtn.SetActive(false);
                DeleteFriendBtn.SetActive(false);
            }
            else
            {
                SendMsgBtn.SetActive(isSendMsgOpen);
                if (isSendMsgOpen)
                {
                    SendMsgBtn.transform.localPosition = GetButtonPosition(num);
                    num++;
                }
                ShowPlayerBtn.SetActive(true);
                ShowPlayerBtn.transform.localPosition = GetButtonPosition(num);
                num++;

                // Add and Delete friend share one slot; isFriend decides which of the two is
                // active.
                AddFriendBtn.transform.localPosition = GetButtonPosition(num);
                DeleteFriendBtn.transform.localPosition = GetButtonPosition(num);

                AddFriendBtn.SetActive(!isFriend);
                DeleteFriendBtn.SetActive(isFriend);

                num++;
            }
            BecomeLeaderBtn.SetActive(false);

            // This method sets ReqBecomeLeaderBtn inactive in both branches.
            ReqBecomeLeaderBtn.SetActive(false);
            if (isCaptain && !isMe)
            {
                BecomeLeaderBtn.SetActive(true);
                BecomeLeaderBtn.transform.localPosition = GetButtonPosition(num);
                num++;
            }

            // Kick is offered only when a leader opens another member's row; Quit is always shown
            // for non-robots.
            if (!isCaptain || isMe)
            {
                KickPlayerBtn.SetActive(false);
            }
            else
            {
                KickPlayerBtn.SetActive(true);
                KickPlayerBtn.transform.localPosition = GetButtonPosition(num);
                num++;
            }


            QuitTeamBtn.SetActive(true);
            QuitTeamBtn.transform.localPosition = GetButtonPosition(num);
            num++;

            ButtonListBg.height = (int)(ButtonDuration + num * ButtonHeight);
        }

    }

    Vector3 GetButtonPosition(int nIndex)
    {
        return new Vector3(0, -OffsetY - ButtonHeight * nIndex, 0);
    }


    /// <summary>
    /// The bounds check lets HideButtonList pass ShowIndex -1 when nothing is open without failing.
    /// </summary>
    void SetHeighLight(int nIndex, bool nActive)
    {
        if (nIndex < 0 || nIndex >= TeamMember.Count)
        {
            return;
        }

        Transform trans = TeamMember[nIndex].Find("Select");
        if (trans != null)
        {
            UnityEngine.Transform child = trans.Find("HeighLight");
            if (child != null)
            {
                child.gameObject.SetActive(nActive);
            }
        }

    }


    /// <summary>
    /// The highlight is cleared before ShowIndex is reset, because SetHeighLight needs the old
    /// index.
    /// </summary>
    public void HideButtonList()
    {
        ButtonListBg.gameObject.SetActive(false);
        ButtonList.SetActive(false);
        SetHeighLight(ShowIndex, false);
        ShowIndex = -1;
    }

    #endregion

    #region 手指点击检测

    /// <summary>
    /// Objects that count as inside the popup: the eight popup buttons and the last selected row's
    /// Select object. ButtonListBg is not among them.
    /// </summary>
    bool IsCollided(GameObject go)
    {
        if (go == SendMsgBtn)
        {
            return true;
        }
        if (go == ShowPlayerBtn)
        {
            return true;
        }
        if (go == AddFriendBtn)
        {
            return true;
        }
        if (go == DeleteFriendBtn)
        {
            return true;
        }
        if (go == BecomeLeaderBtn)
        {
            return true;
        }
        if (go == ReqBecomeLeaderBtn)
        {
            return true;
        }
        if (go == QuitTeamBtn)
        {
            return true;
        }
        if (go == KickPlayerBtn)
        {
            return true;
        }
        if (go == MemberBtn)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Runs only while a popup is open. In the editor and standalone it raycasts from the UI camera
    /// on a left mouse press. Elsewhere it raycasts every current touch in any frame that has
    /// touches. A hit on any IsCollided object keeps the popup open; otherwise it is hidden.
    /// </summary>
    void CheckToClose()
    {
        if (ShowIndex < 0)
        {
            return;
        }

        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())//模拟器下也直接跳转到StandAlone分支中
        {
            if (Input.GetMouseButtonDown(0))
            {
                bool bClose = true;

                RaycastHit[] hits;
                Vector3 v3 = Input.mousePosition;
                Ray ray = UICamera.mainCamera.ScreenPointToRay(v3);
                hits = Physics.RaycastAll(ray);

                for (int i = 0; i < hits.Length; i++)
                {
                    RaycastHit hit = hits[i];
                    if (IsCollided(hit.collider.gameObject))
                    {
                        bClose = false;
                        break;
                    }

                }

                if (bClose)
                {
                    HideButtonList();
                }
            }
        }
        else
        {
            if (Input.touchCount > 0)
            {
                bool bClose = true;

                for (int i = 0; i < Input.touchCount; i++)
                {
                    Touch touch = Input.GetTouch(i);
                    RaycastHit[] raycastHits = Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(touch.position));
                    for (int j = 0; j < raycastHits.Length; j++)
                    {
                        RaycastHit hit = raycastHits[j];
                        if (IsCollided(hit.collider.gameObject))
                        {

                            bClose = false;
                            break;
                        }
                    }

                    // One touch on a popup object is enough to keep the popup open, so the
                    // remaining touches are skipped.
                    if (!bClose)
                    {
                        break;
                    }
                }

                if (bClose)
                {
                    HideButtonList();
                }
            }
        }

    }
    #endregion

}//Script_End
