/*
 * Drives the team window: with no team it shows the build-team view, and in a team it shows the
 * three member slots with their 3D models, the team target, the level range and the experience
 * bonus, plus a leader-only target picker with two level keyboards. Awake binds every widget from
 * the AttributeList by fixed index and builds the target tree once. It then calls OnEnable and
 * Start itself and starts a per-frame timer that drives Update. While enabled, CEventManager team
 * events re-run ResetPanel or narrower refreshes. Button handlers check leader status and
 * cooldowns before sending requests through TeamManager or network messages, and the two float
 * deadlines ShoutTime and UrgeClickTime use -1 to mean idle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Games.Chat;
using Games.FakeObject;
using Games.GlobeDefine;
using Games.LogicObj;
using Shark;
using UnityEngine;

public class MyTeamUILogic : ComponentBase
{
    private const int OffsetY = 62;
    private const int ChildOffsetY = 58;
    private const int ScrollViewHeight = 440;

    /// <summary>
    /// Parent node for the target rows; it is passed with TargetList to NGUITools.HideChildren and
    /// NGUITools.GetChild whenever the target tree is built.
    /// </summary>
    private GameObject itemRoot01 = null;

    /// <summary>
    /// Setup runs in dependency order: InitAttr must bind the widget fields first, because the
    /// fake-object texture, the target list and both keyboards all read them.
    /// </summary>
    public override void Awake()
    {
        this.InitAttr();
        if (this.itemRoot01 == null)
            this.itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);

        this.TeamFakeObj = new TeamFakeObject();
        this.TeamFakeObj.InitTeamFakeObject(GameManager.gameManager.ActiveScene.TeamFakeObjTrans);
        // The UI texture shows whatever the team fake-object camera renders into its target
        // texture, which is how the member models appear inside the window.
        this.ShowTexture.mainTexture = GameManager.gameManager.ActiveScene.TeamFakeObjRoot.GetComponent<Camera>().targetTexture;

        // InitTargetList is called only from here, so the rows it filters by player level reflect
        // the level at the time Awake runs.
        this.InitTargetList();

        // 喊话上限         
        Tab_ChatLimit vLimit = DataInstance<Tab_ChatLimit>.Instance.GetDataById(6);//world
        if(vLimit != null)
        {
            // Turns the world-channel limit into a cooldown just under the full seconds: a limit
            // of 30000 gives 30 - 1 + 0.99 = 29.99, and GetLastTime then shows (int)(29.99 + 1) =
            // 30 on the first frame.
            this.ShoutDuration = vLimit.TimeLimit / 1000 - 1  + 0.99f;
        }

        // 更新喊话时间
        if(GameManager.gameManager.ChatManager.ChatLimitTime != null)
        {
            // Picks up a world-chat cooldown that is already running, so the shout button keeps
            // counting down the remaining seconds instead of starting ready.
            var limitTime = GameManager.gameManager.ChatManager.ChatLimitTime;
            float leftTime = limitTime.GetLeftTime(Time.time, EChannalType.ECT_World);
            if(leftTime > 0)
            {
                this.ShoutTime = Time.time + leftTime;
            }
        }

        // MinLevelLabel的关键字键盘
        var minKeyBoardGo = NGUITools.AddChild(MinKeyWordRoot, KeyWordPrefab, false);
        // Each keyboard is a child of its own root and is bound to the label whose level it edits.
        // It starts hidden until its button opens it.
        this.MinKeyBoard = this.CheckAndAddComp<TeamTargetKeyBoardUI>(minKeyBoardGo, true);
        this.MinKeyBoard.Init(MinLevelLabel, TeamTargetKeyBoardUI.NumType.LevelNum);
        minKeyBoardGo.SetActive(false);

        // MaxLevelLabel的关键字键盘
        var maxKeyBoardGo = NGUITools.AddChild(MaxKeyWordRoot, KeyWordPrefab, false);
        maxKeyBoardGo.SetActive(false);
        this.MaxKeyBoard = this.CheckAndAddComp<TeamTargetKeyBoardUI>(maxKeyBoardGo, true);
        this.MaxKeyBoard.Init(MaxLevelLabel, TeamTargetKeyBoardUI.NumType.LevelNum);

        // 设置关闭回调
        this.MinKeyBoard.SetDel(this.OnCloseMinKeyBoard);
        // The close callbacks receive the typed level, or a negative number when nothing was
        // confirmed; see OnCloseMinKeyBoard and OnCloseMaxKeyBoard.
        this.MaxKeyBoard.SetDel(this.OnCloseMaxKeyBoard);

        // OnEnable and Start are invoked directly, so event handlers, panel layout and the
        // auto-match panel state are all in place when Awake ends. The frame timer created next is
        // what feeds Update.
        this.OnEnable();
        this.Start();
        this.CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    /// Every registration here has a matching UnRegisterEvent with the same handler in OnDisable,
    /// so the two lists must be edited together.
    /// </summary>
    public override void OnEnable()
    {
        this.ListObj.SetActive(true);
        // Joining a team and a full member refresh both redraw the whole window through
        // ResetPanel.
        CEventManager.Instance.RegisterEvent(EEventType.Event_JointTeam, this.ResetPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTeamAllMembersInfo, this.ResetPanel);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_AddNewMember, this.AddNewTeamMember);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ChangeZhenFa, this.UpdateZhenFaButton);
        CEventManager.Instance.RegisterEvent<long, bool>(EEventType.Event_UpdateTeamMemberInfo, this.UpdateMemberInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTeamInfo, this.UpdateTargetInfo);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_AutoGotoTarget, this.AutoGotoTarget);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnceShoutTeamTarget, this.OnOnceShoutBtnClick);
        // Models are switched on before ResetPanel. UpdateBuildTeamPanel, or UpdateTeamMamber when
        // no slot holds a real player, switches them off again.
        this.SetFakeObj(true);
        this.ResetPanel();
        // InitButton has to follow ResetPanel, which may re-enable slot buttons through
        // SetTransChildrenActive.
        this.InitButton();

        this.ResetNeedRobotBtn();
    }

    /// <summary>
    /// Also called from OnDestroy, so the events are unregistered even if the component is
    /// destroyed while enabled.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JointTeam, this.ResetPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTeamAllMembersInfo, this.ResetPanel);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_AddNewMember, this.AddNewTeamMember);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChangeZhenFa, this.UpdateZhenFaButton);
        CEventManager.Instance.UnRegisterEvent<long, bool>(EEventType.Event_UpdateTeamMemberInfo, this.UpdateMemberInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTeamInfo, this.UpdateTargetInfo);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_AutoGotoTarget, this.AutoGotoTarget);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnceShoutTeamTarget, this.OnOnceShoutBtnClick);
        this.SetFakeObj(false);
        // Clearing the flag means a later Start closes the target panel unless AutoGotoTarget sets
        // the flag again first.
        this.IsOpenAutoMatch = false;
    }

    /// <summary>
    /// Keeps the target panel open only when AutoGotoTarget already opened it; otherwise the close
    /// animation runs so the panel starts hidden.
    /// </summary>
    private void Start()
    {
        if(this.IsOpenAutoMatch == false)
        {
            this.CloseAutoMatchPanel();
        }
    }

    public override void OnDestroy()
    {
        this.OnDisable();
        this.DeleteFakeObj();
    }

    /// <summary>
    /// Runs each frame through the timer created in Awake and refreshes both countdown labels.
    /// </summary>
    public override void Update()
    {
        this.UpdateUrgeClickTime();
        this.UpdateShoutTime();
    }

    /// <summary>
    /// The list != null guard makes this run once. Every index into m_lstGameObj, m_lstLabel,
    /// m_lstTexture and m_lstUIButton is a fixed position that must match the order of the
    /// AttributeList on the prefab.
    /// </summary>
    private void InitAttr()
    {
        if(this.list != null)
        {
            return;
        }
        this.list = this.gameObject.GetComponent<AttributeList>();
        this.BuildTeamPanel = list.m_lstGameObj[0];
        // The six background objects come from indices 1 to 4 and then 31 and 32, not from one
        // contiguous range.
        this.MemberListBg = new GameObject[]{ list.m_lstGameObj[1], list.m_lstGameObj[2], list.m_lstGameObj[3], list.m_lstGameObj[4], list.m_lstGameObj[31], list.m_lstGameObj[32] };
        this.HaveTeamPanel = list.m_lstGameObj[5];
        this.TeamMember = new Transform[3];
        this.TeamMember[0] = list.m_lstGameObj[6].transform;
        this.TeamMember[1] = list.m_lstGameObj[7].transform;
        this.TeamMember[2] = list.m_lstGameObj[8].transform;
        this.NoMen = list.m_lstGameObj[9];
        this.BigBg = list.m_lstGameObj[33];
        this.ButtonContral = this.CheckAndAddComp<TeamButtonContral>(list.m_lstGameObj[10]);
        this.TargetTrans = list.m_lstGameObj[11].transform;
        this.AutoMatchBtn = list.m_lstGameObj[12];
        this.QuitAutoMatchBtn = list.m_lstGameObj[13];
        this.AddExpTeamMemberList = new Transform[3];
        AddExpTeamMemberList[0] = list.m_lstGameObj[14].transform;
        AddExpTeamMemberList[1] = list.m_lstGameObj[15].transform;
        AddExpTeamMemberList[2] = list.m_lstGameObj[16].transform;
        this.InvitePanel = this.CheckAndAddComp<TeamInvitePanelUILogic>(list.m_lstGameObj[17]);
        this.AutoMatchPanel = list.m_lstGameObj[18];
        this.TargetPrefab = list.m_lstGameObj[19];
        this.TargetList = list.m_lstGameObj[20].GetComponent<UITable>();
        this.TargetScrollView = list.m_lstGameObj[21].GetComponent<UIScrollView>();
        this.AutoMatchToggle = list.m_lstGameObj[22].GetComponent<UIToggle>();
        this.TargetBtn = list.m_lstGameObj[23];
        this.LeaderMark = list.m_lstGameObj[24];
        this.DianFengLevelPrefab = list.m_lstGameObj[25];
        this.ListObj = list.m_lstGameObj[26];
        this.CombatPrefab = list.m_lstGameObj[27];
        this.KeyWordPrefab = list.m_lstGameObj[28];
        this.MinKeyWordRoot = list.m_lstGameObj[29];
		this.MaxKeyWordRoot = list.m_lstGameObj[30];
		this.m_NeedTag = list.m_lstGameObj[34];
		this.m_NeedRobotRoot=list.m_lstGameObj[35];
        this.CreateDesc = list.m_lstLabel[0];
        this.UrgeTeamLeaderLabel = list.m_lstLabel[1];
        this.QuickShoutLabel = list.m_lstLabel[2];
        this.AddExpRate = list.m_lstLabel[3];
        this.MaxLevelLabel = list.m_lstLabel[4];
        this.MinLevelLabel = list.m_lstLabel[5];
        this.TimeDesc = list.m_lstLabel[6];
        this.ExpRate = list.m_lstLabel[7];
        this.MonsterHpRate = list.m_lstLabel[8];
        this.ShowTexture = list.m_lstTexture[0];
        // Button wiring needs TeamMember and list, both assigned above.
        InitBtnClick();

        // 发送同步好友列表消息
        CG_SyncFriends vMsg = new CG_SyncFriends();
        // Each time the fields are bound, fresh friend data and the member data of the player's
        // guild are requested from the server.
        NetworkSystem.Instance.SendMessage(vMsg);

        // 发送获取公会相关
        GameManager.gameManager.GuildManager.OpenMark = true;
        // OpenMark is set on the guild manager before the guild member request is sent.
        CG_GetAllGuildMembersData vMsg2 = new CG_GetAllGuildMembersData();
        vMsg2.GuildId = GameManager.gameManager.PlayerDataPool.GuildId;
        NetworkSystem.Instance.SendMessage(vMsg2);
		
		//是否显示需要机器人的logo
		m_NeedTag.SetActive(PlayerPreferenceData.IsNeedRobotTeamember);

    }
    
    /// <summary>
    /// Slot buttons are located by child name. Quit and AddMember use UIButton.onClick, but Kick
    /// uses UIEventListener, because OnKickMemberBtnClick needs the clicked GameObject to read the
    /// slot number from its parent's name.
    /// </summary>
    void InitBtnClick()
    {
        for(var i = 0; i < TeamMember.Length; i++)
        {
            Transform member = TeamMember[i];
            Transform btnTrans = member.Find("Quit");
            if(btnTrans != null)
            {
                btnTrans.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnQuitTeamBtnClick));
            }

            btnTrans = member.Find("Kick");
            if(btnTrans != null)
            {
                UIEventListener.Get(btnTrans.gameObject).onClick = OnKickMemberBtnClick;
            }

            btnTrans = member.Find("AddMember");
            if(btnTrans != null)
            {
                btnTrans.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnInviteBtnClick));
            }
        }

        // The buttons are addressed by fixed index in m_lstUIButton. Indices 1 and 2 both call
        // OnAutoMatchBtnClick, which flips the current auto-match state, so either button toggles
        // it.
        list.m_lstUIButton[0].onClick.Add(new EventDelegate(OnSetTargetBtnClick));
        list.m_lstUIButton[1].onClick.Add(new EventDelegate(OnAutoMatchBtnClick));
        list.m_lstUIButton[2].onClick.Add(new EventDelegate(OnAutoMatchBtnClick));
        this.EnterCopySceneBtn = list.m_lstUIButton[3];
        this.EnterCopySceneBtn.onClick.Add(new EventDelegate(OnEnterCopySceneBtnClick));
        this.UrgeTeamLeaderBtn = list.m_lstUIButton[4];
        this.UrgeTeamLeaderBtn.onClick.Add(new EventDelegate(OnUrgeTeamLeaderBtnClick));
        this.DismissTeamBtn = list.m_lstUIButton[5];
        this.DismissTeamBtn.onClick.Add(new EventDelegate(OnDismissBtnClick));
        this.QuickShoutBtn = list.m_lstUIButton[6];
        this.QuickShoutBtn.onClick.Add(new EventDelegate(OnOnceShoutBtnClick));
        list.m_lstUIButton[7].onClick.Add(new EventDelegate(OnBuildTeamBtnClick));    
        list.m_lstUIButton[8].onClick.Add(new EventDelegate(OnQuickJoinTeamBtnClick));   
        list.m_lstUIButton[9].onClick.Add(new EventDelegate(OnCloseButtonListBtnClick));
        list.m_lstUIButton[10].onClick.Add(new EventDelegate(OnTargetCloseBtnClick));
        list.m_lstUIButton[11].onClick.Add(new EventDelegate(OnMaxKeyBoardBtnClick));
        list.m_lstUIButton[12].onClick.Add(new EventDelegate(OnMinKeyBoardBtnClick));
        list.m_lstUIButton[13].onClick.Add(new EventDelegate(OnTargetOKBtnClick));
        list.m_lstUIButton[14].onClick.Add(new EventDelegate(OnMaxMinusBtnClick));
        list.m_lstUIButton[15].onClick.Add(new EventDelegate(OnMaxPlusBtnClick));
        list.m_lstUIButton[17].onClick.Add(new EventDelegate(OnMinPlusBtnClick));
        list.m_lstUIButton[16].onClick.Add(new EventDelegate(OnMinMinusBtnClick));
        list.m_lstUIButton[18].onClick.Add(new EventDelegate(SetIsNeedRobotBtn));
    }

    public MyTeamUILogic()
    {
    }

    #region 按钮回调
    // 建队
    public void OnBuildTeamBtnClick()
    {
        if(this.vMainPlayer == null)
        {
            return;
        }
        // A player already in a team only hears the failure sound. Otherwise the build request
        // goes to TeamManager with -1 as its argument.
        if(this.vMainPlayer.IsInTeam())
        {
            // 无法建队
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        }
        else
        {
            // 播放建队音效
            GameManager.gameManager.SoundManager.PlaySoundEffect(22001);
            this.TeamManager.RequestBuildTeam(-1);
        }
    }
    // 快速加入
    public void OnQuickJoinTeamBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        CEventManager.Instance.FireEvent(EEventType.Event_ShowTeamPlayformUI);
    }
    // 阵法设置
    public void OnZhenFaBtnClick()
    {
        // Only the leader gets past the checks below. Masks are cleared so a pending position swap
        // is cancelled before TattooPanel opens.
        if(this.vMainPlayer == null)
        {
            return;
        }
        if(!this.vMainPlayer.IsTeamLeader())
        {
            // 队长才能设置阵法
            return;
        }
        this.ClearAllMask();
        UIManager.AddCacheUIInfoToUI(UIInfo.TattooPanel, 4);
        UIManager.ShowUI(UIInfo.TattooPanel);
    }
    // 自动匹配目标
    public void OnAutoMatchBtnClick()
    {
        // ClearAllMask runs before the checks, so a pending swap is cancelled even when matching
        // is refused. The request sends the team's current target and level range unchanged and
        // only inverts AutoMatch.
        this.ClearAllMask();
        // 自动匹配失败
        if(this.CanAutoMatch() == false)
        {
            return;
        }
        this.TeamManager.RequestChangeTeamTarget(this.TeamManager.AutoMatchTargetId, this.TeamManager.MinLimit, this.TeamManager.MaxLimit, !this.TeamManager.AutoMatch);
    }
    // 快速喊话
    public void OnOnceShoutBtnClick()
    {
        // The checks run in order: leader, shout cooldown, CanShoutFormTeam (target set, team not
        // full), then the world-channel send limit. A missing table row for the target also stops
        // the shout.
        if(this.vMainPlayer.IsTeamLeader() == false)//普通队员不能进行喊话
        {
            return;
        }
        this.ClearAllMask();
        // 喊话时间未到
        if(this.ShoutTime > Time.time)
        {
            return;
        }
        // 不满足喊话条件
        if (this.CanShoutFormTeam() == false)
        {
            return;
        }
        // 消息发送限制，类型限制
        var type = EChannalType.ECT_World;
        if(GameManager.gameManager.ChatManager.CanSendChatMessage(type) == false)
        {
            return;
        }
        // 喊话
        var platformInfo = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(this.TeamManager.AutoMatchTargetId);
        if(platformInfo == null)
        {
            return;
        }
        string minLevStr = "";
        string maxLevStr = "";
        minLevStr = Utils.GetLvlString(this.TeamManager.MinLimit);
        maxLevStr = Utils.GetLvlString(this.TeamManager.MaxLimit);


        var tip = string.Empty;
        // Target 5 picks one of two texts by the leader's sex (Sex 1 uses 1093, any other value
        // 1092). All other targets share 1032; every text gets the target name, member count and
        // both level strings.
        if(this.TeamManager.AutoMatchTargetId == 5) // 平天下
        {
            tip = vMainPlayer.Sex == 1? 
                StrDictionary.GetClientDictionaryString(1093, 
                    platformInfo.Name, this.TeamManager.MemberCount, minLevStr, maxLevStr) :
                StrDictionary.GetClientDictionaryString(1092, 
                    platformInfo.Name, this.TeamManager.MemberCount, minLevStr, maxLevStr);
        }
        else
        {
            tip = StrDictionary.GetClientDictionaryString(1032,
                    platformInfo.Name, this.TeamManager.MemberCount, minLevStr, maxLevStr);
        }
        // The link data gets tip.Length, which matches where its ShowStr starts, since the message
        // is tip followed by ShowStr. The link carries the target id, team id and both level
        // limits as strings.
        var urlData = ChatTool.CreateUrlData(StrDictionary.GetClientDictionaryString(1672065),
            tip.Length, EChatUrlType.ECUT_TeamInfo, this.TeamManager.AutoMatchTargetId.ToString(),
            this.TeamManager.TeamId.ToString(), this.TeamManager.MinLimit.ToString(), 
            this.TeamManager.MaxLimit.ToString());

        // 发送消息
        var vMsg = new CG_QuickShoutFormTeam();
        vMsg.Message = tip + urlData.ShowStr;
        vMsg.UrlData.Add(urlData);
        NetworkSystem.Instance.SendMessage(vMsg);
        // 提示发送成功
        MessageTipManager.ShowTips(1083);
        // 设置间隔时间
        this.ShoutTime = Time.time + this.ShoutDuration;
        this.QuickShoutBtn.isEnabled = false;
        UIManager.SetLabelColor(this.QuickShoutLabel, "[4f4f4fff]");       
    }

    // 打开目标面板
    public void OnSetTargetBtnClick()
    {
        // The click sound plays for every member, but only the leader gets the target panel.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if(this.vMainPlayer.IsTeamLeader() == false)
        {
            return;
        }
        UIAnimationUtil.AddPopUIAnimation(UIAnimationUtil.UIType.UIT_FromMiddle, this.AutoMatchPanel);
        this.InitAutoMatchPanel();
    }

    // 跳到附加目标
    public void AutoGotoTarget(int TargetId)
    {
        // 如果是队长，跳转过去然后点击按钮
        if(this.vMainPlayer.IsTeamLeader() == false)
        {
            return;
        }
        // Setting this flag stops Start from closing the panel that is being opened here. The
        // explicit InitLimitList afterwards uses the requested id even when ResetTargetPanel found
        // no matching row and returned before refreshing limits.
        this.IsOpenAutoMatch = true;
        UIAnimationUtil.AddPopUIAnimation(UIAnimationUtil.UIType.UIT_FromMiddle, this.AutoMatchPanel);
        // 目标地址先重定位，再定位
        this.TargetList.Reposition();
        this.TargetScrollView.ResetPosition();
        this.ResetTargetPanel(TargetId, true);
        this.InitLimitList(TargetId);
    }

    /// <summary>
    /// The checks run in order: target row exists, CopySceneID is not negative, the copy scene is
    /// not on cooldown, and the player leads the team. Only then is the request sent.
    /// </summary>
    public void OnEnterCopySceneBtnClick()
    {
        // 无可用队伍地图
        var vTargetData = Shark.DataInstance<Shark.Tab_TeamPlatform>.Instance.GetDataById(this.TeamManager.AutoMatchTargetId);
        if (vTargetData == null)
        {
            return;
        }
        // 无对应玩法活动
        if (vTargetData.CopySceneID < 0)
        {
            return;
        }
        // 未到开放时间
        if(GameManager.gameManager.IsCopySceneCD(vTargetData.CopySceneID, true))
        {
            return;
        }
        // 不是队长
        if(vMainPlayer.IsTeamLeader() == false)
        {
            return;
        }
        //发送一键传送队伍
        this.TeamManager.RequestEnterCopyScene(vTargetData.CopySceneID);
    }

    /// <summary>
    /// A static callback that forwards to whichever instance is registered for
    /// Event_AutoGotoTarget, which happens only while a window is enabled. bSuccess is not read,
    /// and param[0] must hold a boxed int, otherwise the unboxing cast throws.
    /// </summary>
    public static void ShowTargetPanel(bool bSuccess, params object[] param)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_AutoGotoTarget, ((int)param[0]));
    }

    // 催促队长
    public void OnUrgeTeamLeaderBtnClick()
    {
        // While UrgeClickTime is still in the future the click is ignored. Only non-leaders can
        // urge, and only for a target that has a copy scene.
        if(this.UrgeClickTime > Time.time)
        {
            return;
        }
        // 无对应玩法副本
        var vTargetData = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(this.TeamManager.AutoMatchTargetId);
        if (vTargetData == null)
        {
            return;
        }
        // 无对应玩法活动
        if (vTargetData.CopySceneID < 0)
        {
            return;
        }
        // 是队长
        if(vMainPlayer.IsTeamLeader())
        {
            return;
        }
        this.TeamManager.RequestUrgeTeamLeader();
        // 成功提示 
        MessageTipManager.ShowTips(1043);
        // This starts a 10 second cooldown. UpdateUrgeClickTime shows the seconds left and
        // re-enables the button when the time has passed.
        this.UrgeClickTime = Time.time + 10.0f; // 倒计时10秒
        this.UrgeTeamLeaderBtn.isEnabled = false;
        Transform labelTrans = this.UrgeTeamLeaderBtn.transform.Find("Label");
        if(labelTrans != null)
        {
            labelTrans.GetComponent<UILabel>().color = Utils.GetColorByString("4f4f4f");
        }
    }

    // 离开队伍
    public void OnQuitTeamBtnClick()
    {
        // The player leaves by sending their own GUID to RequestQuitTeam, the same request the
        // kick handler sends with another member's GUID.
        this.ClearAllMask();
        // 未组队
        if(this.vMainPlayer == null)
        {
            return;
        }
        if(this.vMainPlayer.IsInTeam() == false)
        {
            return;
        }

        this.TeamManager.RequestQuitTeam(this.vMainPlayer.GUID);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22001);
    }

    /// <summary>
    /// The Kick button's parent is a member slot whose name is its numeric index. Only the leader
    /// may kick, and an index with no member is ignored.
    /// </summary>
    public void OnKickMemberBtnClick(GameObject go)
    {
        int index = -1;
        if(int.TryParse(go.transform.parent.name, out index) == false)
        {
            return;
        }
        if(this.vMainPlayer.IsTeamLeader() == false)
        {
            return;
        }
        
        TeamMemberUnit member = this.TeamManager.GetMemberByIndex(index);
        if(member == null)
        {
            return;
        }

        this.TeamManager.RequestQuitTeam(member.CharGuid);
    }

    // 解散队伍
    public void OnDismissBtnClick()
    {
        // Dismissing needs a main player who is in a team and leads it; each failed check returns
        // silently.
        this.ClearAllMask();
        // 未组队
        if(this.vMainPlayer == null)
        {
            return;
        }
        // 未组队
        if(this.vMainPlayer.IsInTeam() == false)
        {
            return;
        }
        // 不是队长
        if(this.vMainPlayer.IsTeamLeader() == false)
        {
            return;
        }
        this.TeamManager.RequestDismissTeam();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22001);
    }

    // 邀请
    public void OnInviteBtnClick()
    {
        // Any member can open the invite panel. Masks are cleared first so a pending swap is
        // cancelled.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        this.ClearAllMask();
        this.InvitePanel.Init();
    }

    #endregion
    /// <summary>
    /// The slot number is read from the parent's name first and then from the object's own name, so
    /// the click can come from either a numbered slot or a child of one.
    /// </summary>
    public void OnTeamMemberBtnClick(GameObject go)
    {
        if(this.TeamManager == null)
        {
            return;
        }
        int index = -1;
        if(int.TryParse(go.transform.parent.name, out index) == false)
        {
            if(int.TryParse(go.name, out index) == false)
            {
                return;
            }
        }
        TeamMemberUnit member = this.TeamManager.GetMemberByIndex(index);
        if(member == null)
        {
            return;
        }
        // 不展示空位置的
        if(member.CharGuid == -1)
        {
            return;
        }
        // Besides empty slots (CharGuid -1), the player's own slot opens no option popup.
        if(member.CharGuid == vMainPlayer.GUID)
        {
            return;
        }
        // CurIndex is stored for OnChangePosBtnClick. The popup position is converted into
        // HaveTeamPanel's local space so it sits over the clicked slot.
        this.CurIndex = index;
        Vector3 vPos = this.HaveTeamPanel.transform.InverseTransformPoint(TeamMember[CurIndex].position);
        ButtonContral.Show(vPos, member.CharGuid);
    }

    public void OnChangePosBtnClick()//换位
    {
        if (this.TeamManager == null)
        {
            return;
        }
        // CurIndex <= 0 covers both "nothing selected" (-1) and the leader's slot 0, which cannot
        // be moved; either way the swap is cancelled.
        if(this.CurIndex <= 0)//0 队长
        {
            ClearAllMask();               
            return;
        }
        // Swap mode masks every other occupied slot. The next mask click in OnMaskClick picks the
        // destination.
        ButtonContral.gameObject.SetActive(false);
        this.ChangeingPos = true;
        this.SetMaskTrueExIndex(this.CurIndex);
    }

    /// <summary>
    /// Works only in swap mode. The member at CurIndex is moved to the index read from the clicked
    /// mask's parent name.
    /// </summary>
    public void OnMaskClick(GameObject go)
    {
        if (this.TeamManager == null)
        {
            return;
        }
        if(this.ChangeingPos == false)
        {
            return;
        }

        TeamMemberUnit member = this.TeamManager.GetMemberByIndex(CurIndex);
        if(member == null)
        {
            return;
        }
        
        int index = -1;
        if(int.TryParse(go.transform.parent.name, out index) == false)
        {
            return;
        }
        // Clicking the selected slot itself does nothing and leaves swap mode on.
        if(index == CurIndex)
        {
            return;
        }

        this.TeamManager.RequestChangeMemberPos(member.CharGuid, index);
        this.ClearAllMask();
    }

    /// <summary>
    /// Rows are stacked downward 72 units apart. Once a row is expanded, every later row is pushed
    /// further down by the height of its child list: with row 1 expanded and 3 children of
    /// cellHeight 58, row 2 moves from -144 to -144 - 174 = -318.
    /// </summary>
    public void OnTargetItemBtnClick(GameObject go)
    {
        int index = -1;
        if(int.TryParse(go.transform.parent.name, out index) == false)
        {
            if(int.TryParse(go.name, out index) == false)
            {
                return;
            }
        }
        // 查找Item
        TeamPlatformItemUILogic item = null;
        if(this.TargetItemDic.TryGetValue(index, out item) == false)
        {
            return;
        }
        int offsetY = 0;
        int itemOffsetY = 72;
        float childOffsetY = 0f;
        Vector3 move = Vector3.zero;
        foreach(var key in this.TargetItemDic.Keys)
        {
            var curItem = this.TargetItemDic[key];
            // 普通的按钮，没有孩子按钮
            move.y = -(offsetY) * itemOffsetY - childOffsetY;
            curItem.transform.localPosition = move;
            offsetY++;
            // A row that is already open is collapsed, so clicking the open row closes it. A
            // closed, active row that matches the click is opened.
            if(curItem.IsShowingChild)
            {
                curItem.SetChildList(false);
            }
            else if(curItem.Active == true && key == index)
            {
                // 激活赋值childList
                curItem.SetChildList(true);
                Transform child = curItem.transform.Find("ChildList");
                if(child != null)
                {
                    // childOffsetY is updated after this row has been placed, so only the rows
                    // after it are shifted.
                    childOffsetY = child.GetComponent<UIGrid>().cellHeight * child.childCount;
                    child.localPosition = new Vector3(0, -itemOffsetY, 0);
                }
            }
        }
        this.TargetList.Reposition();
    }

    /// <summary>
    /// Every group is collapsed first. ResetTargetPanel then re-opens the group that holds the
    /// clicked child id and makes it the current target.
    /// </summary>
    public void OnTargetChildItemBtnClick(GameObject go)
    {
        int index = -1;
        if(int.TryParse(go.transform.parent.name, out index) == false)
        {
            if(int.TryParse(go.name, out index) == false)
            {
                return;
            }
        }
        foreach(var key in this.TargetItemDic.Keys)
        {
            this.TargetItemDic[key].SetChildFalse();
        }
        this.ResetTargetPanel(index);
        this.TargetList.Reposition();
    }

    public void OnTargetOKBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        var targetInfo = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(CurTarget);
        if(targetInfo != null)
        {
            // Shows a confirm box when the leader's level is more than LowLevelTips above the
            // chosen minimum, for example level 90, minimum 60 and LowLevelTips 20 gives 30 > 20.
            // A negative LowLevelTips turns the check off, and OK runs ChangeTarget.
            if(targetInfo.LowLevelTips >= 0 && this.vMainPlayer.BaseAttr.Level - this.CurMinLevel > targetInfo.LowLevelTips)
            {
                string msg = StrDictionary.GetClientDictionaryString(1116);
                MessageBoxLogic.OpenOKCancelBox(msg, null, ChangeTarget);
                return;
            }
        }
        ChangeTarget();
    }

    private void ChangeTarget()
    {
        // Auto-match is asked for only with a positive target id and the toggle on, so "all
        // targets" (-1) is never matched automatically.
        this.TeamManager.RequestChangeTeamTarget(CurTarget, CurMinLevel, CurMaxLevel, CurTarget > 0 && AutoMatchToggle.value);
        CloseAutoMatchPanel();
    }

    public void OnTargetCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        // Resets the selection to the team's saved target, which also reloads its default level
        // range, so changes that were never confirmed are dropped.
        this.ResetTargetPanel(this.TeamManager.AutoMatchTargetId);
        this.CloseAutoMatchPanel();
    }

    private void CloseAutoMatchPanel()
    {
        // The panel is deactivated in OnAutoMatchPanelClose, after the close animation ends.
        UIAnimationUtil.CommonCloseUI(this.AutoMatchPanel, OnAutoMatchPanelClose);
    }

    private void OnAutoMatchPanelClose()
    {
        this.AutoMatchPanel.SetActive(false);
    }

    public void OnCloseButtonListBtnClick()
    {
        this.ButtonContral.gameObject.SetActive(false);
    }

    /// <summary>
    /// The upper bound is the last level-table level unless the target sets a positive
    /// MaxLevelLimit. CurMaxLevel is incremented before clamping, and SetLimitLabel writes the
    /// clamped value back: at a cap of 100, 101 becomes 100 again.
    /// </summary>
    public void OnMaxPlusBtnClick()
    {
        int maxLevel = GetPlayerMaxLevel();
        // 自动匹配目标限制
        var targetInfo = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(CurTarget);
        if(targetInfo != null && targetInfo.MaxLevelLimit > 0)
        {
            maxLevel = targetInfo.MaxLevelLimit;
        }
        this.SetLimitLabel(-1, Math.Min(maxLevel, ++CurMaxLevel));
    }

    public void OnMaxMinusBtnClick()
    {       
        // Keeps the maximum at least one above the minimum: with min 50 and max 51, max drops to
        // 50 and is raised back to 51.
        SetLimitLabel(-1, Math.Max(CurMinLevel + 1, --CurMaxLevel));
    }

    public void OnMinPlusBtnClick()
    {     
        // Keeps the minimum at least one below the maximum, mirroring OnMaxMinusBtnClick.
        this.SetLimitLabel(Math.Min(++CurMinLevel, CurMaxLevel - 1), -1);
    }
    
    public void OnMinMinusBtnClick()
    {
        int minLevel = 1;
        // 自动匹配目标限制
        var targetInfo = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(CurTarget);
        if(targetInfo != null && targetInfo.MinLevelLimit > 0)
        {
            minLevel = targetInfo.MinLevelLimit;
        }
        // The lowest allowed minimum is the target's MinLevelLimit when positive, otherwise 1.
        this.SetLimitLabel(Math.Max(minLevel, --CurMinLevel), -1);
    }
	
	/// <summary>
	/// Flips the stored preference, the tag on screen and TeamManager's flag together. Only the
	/// switch to true asks TeamManager to check for robot members.
	/// </summary>
	public void SetIsNeedRobotBtn()
	{
		if (PlayerPreferenceData.IsNeedRobotTeamember == true)
		{
			PlayerPreferenceData.IsNeedRobotTeamember = false;
			m_NeedTag.SetActive(false);
			TeamManager.IsNeedRobotTeamMember = false;
		}
		else
		{
			PlayerPreferenceData.IsNeedRobotTeamember = true;
			m_NeedTag.SetActive(true);
			TeamManager.IsNeedRobotTeamMember = true;
			
			GameManager.gameManager.TeamManager.CheckNeedRobatMember(-1);
		}
	}

    /// <summary>
    /// The keyboard allows values from the lowest allowed minimum up to CurMaxLevel - 1 and starts
    /// at CurMinLevel.
    /// </summary>
    public void OnMinKeyBoardBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        int minLevel = 1;
        // 自动匹配目标限制
        var targetInfo = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(CurTarget);
        if(targetInfo != null && targetInfo.MinLevelLimit > 0)
        {
            minLevel = targetInfo.MinLevelLimit;
        }
        this.MinKeyBoard.SetMaxMinNum(minLevel, CurMaxLevel - 1, CurMinLevel);
        this.MinKeyBoard.gameObject.SetActive(true);
    }

    public void OnMaxKeyBoardBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        int maxLevel = GetPlayerMaxLevel();
        // 自动匹配目标限制
        var targetInfo = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(CurTarget);
        if(targetInfo != null && targetInfo.MaxLevelLimit > 0)
        {
            maxLevel = targetInfo.MaxLevelLimit;
        }
        // The keyboard allows values from CurMinLevel + 1 up to the level cap and starts at
        // CurMaxLevel.
        this.MaxKeyBoard.SetMaxMinNum(CurMinLevel + 1, maxLevel, CurMaxLevel);
        this.MaxKeyBoard.gameObject.SetActive(true);
    }

    /// <summary>
    /// Slot clicks go only through UIEventListener. Clearing the UIButton list and assigning the
    /// listener delegate, which replaces any earlier one, keeps repeated OnEnable calls from
    /// stacking handlers.
    /// </summary>
    private void InitButton()
    {
        for (int i = 0; i < this.TeamMember.Length; ++i)
        {
            UIButton btn = (this.TeamMember[i]).GetComponent<UIButton>();
            if (btn != null)
            {
                btn.onClick.Clear();
                UIEventListener.Get(this.TeamMember[i].gameObject).onClick = OnTeamMemberBtnClick;
            }
        }
    }

    // 重设窗体分布
    private void ResetPanel()
    {
        // Handles the join and full-refresh events and redraws either the in-team view or the
        // build-team view. It does nothing until both the main player and TeamManager exist.
        if (this.vMainPlayer == null)
        {
            return;
        }
        if (this.TeamManager == null)
        {
            return;
        }
        if (this.vMainPlayer.IsInTeam())
        {
            this.UpdateHaveTeamPanel();
        }
        else
        {
            this.UpdateBuildTeamPanel();
        }
    }

    /// <summary>
    /// The robot option is hidden by default. It is shown only to a leader whose current target has
    /// a table row with WaitingTime other than -1.
    /// </summary>
    private void ResetNeedRobotBtn()
    {
        this.m_NeedRobotRoot.SetActive(false);
        if (Singleton<ObjManager>.Instance.MainPlayer.IsTeamLeader())
        {
            var targetInfo = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(this.TeamManager.AutoMatchTargetId);
            if(targetInfo != null)
            {
                if (targetInfo.WaitingTime != -1)
                    this.m_NeedRobotRoot.SetActive(true);
            }
        }
    }

    // 未组队
    private void UpdateBuildTeamPanel()
    {
        // Hides the team view, the slots and the models, and shows the empty-team picture and the
        // create-team text.
        this.BuildTeamPanel.SetActive(true);
        this.SetListBg(false);
        this.HaveTeamPanel.SetActive(false);
		for (int i = 0; i < this.TeamMember.Length; ++i)
        {
            if (this.TeamMember[i] != null)
            {
                this.TeamMember[i].gameObject.SetActive(false);
            }
        }
        this.NoMen.SetActive(true);
		this.BigBg.SetActive(false);

        this.CreateDesc.gameObject.SetActive(true);
        // 创建队伍
        UIManager.SetLabel(this.CreateDesc, 
            StrDictionary.GetClientDictionaryString(2000000));

        this.SetFakeObj(false);
    }

    // 已组队
    private void UpdateHaveTeamPanel()
    {
        // Switches to the team view and closes any open invite panel. The dismiss button is
        // enabled and coloured dark only for the leader.
        this.BuildTeamPanel.SetActive(false);
        this.SetListBg(true);
        this.HaveTeamPanel.SetActive(true);
        this.NoMen.SetActive(false);
		this.BigBg.SetActive(true);
        // 报名成功 展示 否则隐藏
        this.ListObj.SetActive(true);
        this.InvitePanel.OnCloseBtnClick();
		
        // 解散队伍
        this.DismissTeamBtn.isEnabled = this.vMainPlayer.IsTeamLeader();
        Transform labelTrans = this.DismissTeamBtn.transform.Find("Label");
        if(labelTrans != null)
        {
            var color = this.vMainPlayer.IsTeamLeader() ? "[2D303Cff]" : "[4f4f4fff]";
            UIManager.SetLabelColor(labelTrans.GetComponent<UILabel>(), color);
        }

        // 显示队长相关
        for (int i = 0; i < this.TeamMember.Length; ++i)
        {
            if (TeamMember[i] != null)
            {
                TeamMember[i].gameObject.SetActive(true);
            }
        }
        // Target info, then the formation button, then the slots; each refresh updates the
        // experience label on its own.
        this.UpdateTargetInfo();
        this.UpdateZhenFaButton();
        this.UpdateTeamMamber();
        // The shout button is usable only by the leader once ShoutTime has passed. The label shows
        // the ready text when the cooldown is over and the cooldown text plus seconds left while
        // it runs.
        this.QuickShoutBtn.isEnabled = vMainPlayer.IsTeamLeader() && this.ShoutTime < Time.time;
        // 喊话
        if(this.ShoutTime < Time.time)
        {
            //快速喊话
            UIManager.SetLabel(this.QuickShoutLabel, 
                StrDictionary.GetClientDictionaryString(1672064) + this.GetLastTime(this.ShoutTime));
        }
        else
        {
            // 冷却 {0}s
            UIManager.SetLabel(this.QuickShoutLabel, 
                StrDictionary.GetClientDictionaryString(1672093) + this.GetLastTime(this.ShoutTime));
        }

        // The label colour follows the button state: dark when enabled, grey when disabled.
        string color1 = this.QuickShoutBtn.isEnabled ? "[2D303Cff]" : "[4f4f4fff]";
        UIManager.SetLabelColor(this.QuickShoutLabel, color1);
    }

    /// <summary>
    /// Redraws slots 0 to 2. If a slot has no member object, the method returns at once, skipping
    /// the model toggle, the popup check and the experience label.
    /// </summary>
    private void UpdateTeamMamber()
    {
        TeamMemberUnit member = null;
        bool isRealPlayer = false;
        this.LeaderMark.SetActive(true);
        for(int i = 0; i < 3; ++i)
        {
            member = this.TeamManager.GetMemberByIndex(i);
            if (member == null)
            {
                return;
            }
            if(member.CharGuid != -1)
            {
                isRealPlayer = true;
            }
            this.SetTeamMemberItem(i, member);
        }   
        // Models are shown when at least one slot holds a GUID other than -1.
        this.SetFakeObj(isRealPlayer);
        // 点击弹出选项卡
        if(this.ButtonContral.gameObject.activeSelf)
        {
            // If the popup is open for a player who is no longer in the team, it is reset with
            // GUID -1.
            var member1 = this.TeamManager.GetMemberByGuid(this.ButtonContral.PlayerGuid);
            if(member1 == null)
            {
                this.ButtonContral.Show(Vector3.zero, -1);
            }
        }
        this.UpdateAddExpLabel();
    }

    private void SetListBg(bool bActive)
    {
        for(int i = 0; i < this.MemberListBg.Length; i++)
        {
            GameObject bgSpr = this.MemberListBg[i];
            bgSpr.SetActive(false);
        }
    }

    /// <summary>
    /// Only the slot whose member has the given GUID is redrawn. The model flag is passed on to
    /// SetTeamMemberItem, which reloads the model only when it is true.
    /// </summary>
    private void UpdateMemberInfo(long lUserGuid, bool nNeedToChangeModel)
    {
        for(int i = 0; i < 3; ++i)
        {
            TeamMemberUnit member = this.TeamManager.GetMemberByIndex(i);
            if (member == null)
            {
                return;
            }
            if(member.CharGuid == lUserGuid)
            {
                this.SetTeamMemberItem(i, member, nNeedToChangeModel);
                break;
            }
        }   
        this.UpdateAddExpLabel();
    }

    /// <summary>
    /// Children named "Add" take the opposite state of all other children. The slot's button
    /// follows bActive, so an empty slot cannot be clicked to open the member popup.
    /// </summary>
    private void SetTransChildrenActive(Transform t, bool bActive)
    {
        Transform child = null;
        for (int i = 0; i < t.childCount; i++)
        {
            child = t.GetChild(i);
            if (child.name.Equals("Add"))
            {
                child.gameObject.SetActive(!bActive);
            }
            else
            {
                child.gameObject.SetActive(bActive);
            }            
        }

        UIButton button = t.GetComponent<UIButton>();
        if (button != null)
        {
            button.isEnabled = bActive;
        }
    }

    // 修改按钮
    private void UpdateZhenFaButton()
    {
    }

    // 显示为自动匹配
    private void UpdateTargetInfo()
    {
        // The target button and the robot option are refreshed first; both depend on leader status
        // and the team's target.
        this.TargetBtn.SetActive(this.vMainPlayer.IsTeamLeader());
		this.ResetNeedRobotBtn();

        // With no table row, the description shows the "all targets" text instead of a target
        // name.
        Tab_TeamPlatform vTab = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(this.TeamManager.AutoMatchTargetId);
        UILabel labelCmp = null;
        Transform child = TargetTrans.Find("Desc");
        if (child != null)
        {
            labelCmp = child.GetComponent<UILabel>();
            UIManager.SetLabel(labelCmp, vTab == null ? StrDictionary.GetClientDictionaryString(1672066): vTab.Name);
        }
        // Builds "(min" + Ji + "—max" + Ji + ")" in a pooled StringBuilder. The string is taken
        // before Recycle returns the builder to the pool.
        StringBuilder vString = MyStrBuilder.Get();
        vString.Append("("); 
        vString.Append(Utils.GetLvlString(this.TeamManager.MinLimit));
        vString.Append(Utils.Ji);
        vString.Append("—");
        vString.Append(Utils.GetLvlString(this.TeamManager.MaxLimit));
        vString.Append(Utils.Ji);
        vString.Append(")");
        string range = vString.ToString();
        MyStrBuilder.Recycle(vString);

        string text = range;
        child = TargetTrans.Find("Level");
        if (child != null)
        {
            UIManager.SetLabel(child.GetComponent<UILabel>(), text);
        }

        // Exactly one of the start and stop auto-match buttons is visible. Either one is enabled
        // and coloured dark only for the leader.
        this.AutoMatchBtn.SetActive(this.TeamManager.AutoMatch == false);
        this.SetButtonActive(this.AutoMatchBtn, this.vMainPlayer.IsTeamLeader());
        this.QuitAutoMatchBtn.SetActive(this.TeamManager.AutoMatch == true);
        this.SetButtonActive(this.QuitAutoMatchBtn, this.vMainPlayer.IsTeamLeader());
		
		// While auto-matching, TeamManager is asked again to check for robot members on every
		// target refresh.
		if (this.TeamManager.AutoMatch == true)
			this.TeamManager.CheckNeedRobatMember(-1);

        // 一键传送
        this.EnterCopySceneBtn.gameObject.SetActive(this.vMainPlayer.IsTeamLeader());
        Transform labelTrans = null;
        if(this.vMainPlayer.IsTeamLeader())
        {
            // Only the leader sees the teleport button. It is enabled only when the target row
            // exists and has a CopySceneID of 0 or more.
            this.EnterCopySceneBtn.isEnabled = (vTab != null && vTab.CopySceneID >= 0);
            labelTrans = this.EnterCopySceneBtn.transform.Find("Label");
            if(labelTrans != null)
            {
                string color = this.EnterCopySceneBtn.isEnabled ? "2D303C" : "4f4f4f";
                UIManager.SetLabel(labelTrans.GetComponent<UILabel>(), 
                    StrDictionary.GetClientDictionaryString(2000004));
                labelTrans.GetComponent<UILabel>().color = Utils.GetColorByString(color);
            }
        }
        // 催促队长提前
        this.UrgeTeamLeaderBtn.gameObject.SetActive(!this.vMainPlayer.IsTeamLeader());
        if(this.vMainPlayer.IsTeamLeader() == false)
        {
            // Non-leaders see the urge button under the same copy-scene rule, and it stays
            // disabled until the urge cooldown has passed.
            this.UrgeTeamLeaderBtn.isEnabled = (vTab != null && vTab.CopySceneID >= 0 
                && this.UrgeClickTime < Time.time);
            labelTrans = this.UrgeTeamLeaderBtn.transform.Find("Label");
            if(labelTrans != null)
            {
                string color = this.UrgeTeamLeaderBtn.isEnabled ? "2D303C" : "4f4f4f";
                labelTrans.GetComponent<UILabel>().color = Utils.GetColorByString(color);
            }
        }
        // 显示催促队长文字
        UIManager.SetLabel(this.UrgeTeamLeaderLabel, 
            StrDictionary.GetClientDictionaryString(1672063) + this.GetLastTime(this.UrgeClickTime));
        Transform autoTrans = null;
        for(int i = 0; i < this.TeamMember.Length; ++i)
        {
            // Each slot's AutoMatch marker shows only while auto-matching and only for an empty
            // slot (negative GUID).
            autoTrans = this.TeamMember[i].Find("AutoMatch");
            if(autoTrans != null)
            {   
                autoTrans.gameObject.SetActive(this.TeamManager.AutoMatch 
                && this.TeamManager.GetMemberByIndex(i).CharGuid < 0);
            }
        }
        this.UpdateAddExpLabel();
    }

    // 更新位置，刷新人物
    private void AddNewTeamMember(int nIndex)
    {
        // ResetPanel already redraws every slot. The new slot is then drawn once more on its own,
        // using the default model reload.
        this.ClearAllMask();
        this.ResetPanel();
        this.SetTeamMemberItem(nIndex, this.TeamManager.GetMemberByIndex(nIndex));
        this.UpdateAddExpLabel();
    }

    // 第0格是队长
    public void SetTeamMemberItem(int nIndex, TeamMemberUnit vInfo, bool nNeedToChangeModel = true)
    {
        // Slot 0 is the leader. A negative CharGuid means the slot is empty: its children and
        // model are hidden, its bonus icon is set to NoMember, and the invite button is shown with
        // the AutoMatch marker following the team's matching state.
        Transform item = this.TeamMember[nIndex];
        if(item == null)
        {
            return;
        }
        if(vInfo.CharGuid < 0)  // 没有队员
        {
            this.SetTransChildrenActive(item, false);
            this.DeleteMemberModel(nIndex);
            // 邀请玩家
            if(nIndex < this.AddExpTeamMemberList.Length)
            {
                // The length check guards only this empty-slot branch. The filled branch below
                // indexes AddExpTeamMemberList directly.
                this.UpdateAddExpMemberInfo(this.AddExpTeamMemberList[nIndex], GameDefine_Globe.MemberState.NoMember);
            }
            Transform addTrans = item.Find("AddMember");
            if (addTrans != null)
            {
                addTrans.gameObject.SetActive(true);
            }
            addTrans = item.Find("AutoMatch");
            if (addTrans != null)
            {
                addTrans.gameObject.SetActive(this.TeamManager.AutoMatch);
            }
        }
        else // 有队员
        {
            this.SetTransChildrenActive(item, true);
            Transform child = null;
            UILabel labelCmp = null;
            child = item.Find("Name");
            if (child != null)
            {
                labelCmp = child.GetComponent<UILabel>();
                UIManager.SetLabel(labelCmp, vInfo.Name);
            }
            child = item.Find("Level");
            if (child != null)
            {
                GameObject goDianFengLevel = null;
                // The level widget is created from DianFengLevelPrefab on first use and reused as
                // the first child afterwards. The combat widget below follows the same pattern.
                if (child.childCount <= 0)
                {
                    goDianFengLevel = GameObject.Instantiate(this.DianFengLevelPrefab, child) as GameObject;
                }
                else
                {
                    goDianFengLevel = child.GetChild(0).gameObject;
                }
                DianFengLevelLogic level = this.CheckAndAddComp<DianFengLevelLogic>(goDianFengLevel);
                if (level != null)
                {
                    level.SetLevel(vInfo.Level);
                }
            }
            child = item.Find("CombatRoot");
            if (child != null)
            {
                child.gameObject.SetActive(true);
                GameObject goCombatShow = null;
                if (child.childCount <= 0)
                {
                    goCombatShow = NGUITools.AddChild(child.gameObject, this.CombatPrefab, false);
                }
                else
                {
                    goCombatShow = child.GetChild(0).gameObject;
                }
                CombatShow cs = this.CheckAndAddComp<CombatShow>(goCombatShow);
                cs.SetCombat(vInfo.Combat);
            }
            child = item.Find("VIP");
            if (child != null)
            {
                labelCmp = child.GetComponent<UILabel>();
                // The VIP label reads "V" plus the level and is hidden when the level is 0 or
                // below.
                UIManager.SetLabel(labelCmp, "V" + vInfo.Viplvl);
                child.gameObject.SetActive(vInfo.Viplvl > 0);
            }
            child = item.Find("Realm");
            if (child != null)
            {
                var realmCmp = child.GetComponent<UISprite>();
                UIManager.SetSprite(realmCmp, UITool.GetTelvarelJieSprite(vInfo.Realm));
            }
            child.gameObject.SetActive(false);
            child = item.Find("RobatMark");
            if (child != null)
            {
                child.gameObject.SetActive(vInfo.IsRobot);
            }
            child = item.Find("MenPai");
            if (child != null)
            {
                var menpaiCmp = child.GetComponent<UISprite>();
                UIManager.SetSprite(menpaiCmp, Utils.GetTeamMemPaiSprite(vInfo.MenPai));
            }
            child.gameObject.SetActive(false);
            child = item.Find("AgreeBtn");
            if (child != null)
            {
                child.gameObject.SetActive(false);
            }
            child = item.Find("RefuseBtn");
            if (child != null)
            {
                child.gameObject.SetActive(false);
            }
            child = item.Find("Mask");
            if (child != null)
            {
                child.gameObject.SetActive(false);
            }
            child = item.Find("OutLine");
            if (child != null)
            {
                child.gameObject.SetActive(!vInfo.Online);
            }
            child = item.Find("SameScene");
            bool bSameScene = this.TeamManager.IsTeamMemberInSameScene(vInfo);
            if (child != null)
            {
                child.gameObject.SetActive(bSameScene && vInfo.Online);
                if (bSameScene && vInfo.Online)
                {
                    if (vInfo.IsRobot)
                    {
                        // For a robot the scene label uses the local player's own scene from the
                        // team data, not the robot's.
                        var robotInfo = this.TeamManager.GetMemberByGuid(this.vMainPlayer.GUID);
                        UITool.SetSceneLabel(child.GetComponent<UILabel>(), robotInfo.SceneClassId, robotInfo.SceneInstId, true);
                    }
                    else
                    {
                        UITool.SetSceneLabel(child.GetComponent<UILabel>(), vInfo.SceneClassId, vInfo.SceneInstId, true);
                    }
                }
            }
            child = item.Find("OtherScene");
            if (child != null)
            {
                child.gameObject.SetActive(bSameScene == false && vInfo.Online);
                if (bSameScene == false && vInfo.Online)
                {
                    UITool.SetSceneLabel(child.GetComponent<UILabel>(), vInfo.SceneClassId, vInfo.SceneInstId, true);
                }
            }
            child = item.Find("Quit");
            if (child != null)
            {
                // Quit appears only on the player's own slot. Kick appears only on other members'
                // slots, and only for the leader.
                child.gameObject.SetActive(vInfo.CharGuid == this.vMainPlayer.GUID);
            }
            child = item.Find("Kick");
            if (child != null)
            {
                child.gameObject.SetActive(vInfo.CharGuid != this.vMainPlayer.GUID && this.vMainPlayer.IsTeamLeader());
            }
            child = item.Find("AddMember");
            if (child != null)
            {
                child.gameObject.SetActive(false);
            }
            child = item.Find("AutoMatch");
            if (child != null)
            {
                child.gameObject.SetActive(false);
            }
            child = item.Find("DaWanKaIcon");
            if(child != null)
            {
                var iconCmp = child.GetComponent<UISprite>();
                GameManager.gameManager.PlayerDataPool.QQGameData.SetDaWanKaIcon(iconCmp, vInfo.QQDaWanKaInfo);
            }
            // The model is reloaded from TeamManager's current member at this index, not from
            // vInfo.
            if (nNeedToChangeModel)
            {
                this.ShowMemberModel(nIndex, this.TeamManager.GetMemberByIndex(nIndex));
            }
            // The bonus icon state follows the scene: same scene, other scene, or NoMember when
            // the member is offline.
            var memberState = (bSameScene ? GameDefine_Globe.MemberState.SameScene : GameDefine_Globe.MemberState.OtherScene);
            if(vInfo.Online == false)
            {
                memberState = GameDefine_Globe.MemberState.NoMember;
            }
            this.UpdateAddExpMemberInfo(this.AddExpTeamMemberList[nIndex], memberState);
        }
    }

    private void ClearAllMask()
    {
        Transform mask = null;
        // Masks start at slot 1 because the leader's slot 0 never gets one. Leaving this method
        // always turns swap mode off.
        for (int i = 1; i < this.TeamMember.Length; ++i)
        {
            mask = this.TeamMember[i].Find("Mask");
            if (mask != null)
            {
                mask.gameObject.SetActive(false);
            }
        }
        this.ChangeingPos = false;
    }

    private void SetMaskTrueExIndex(int nIndex)
    {
        // Indices outside 1 to Length - 1 do nothing. With slot 2 selected, slot 1 is masked if
        // occupied, slot 2 stays unmasked and empty slots are never masked.
        if(nIndex < 1 || nIndex >= TeamMember.Length)
        {
            return;
        }
        Transform mask = null;
        for (int i = 1; i < this.TeamMember.Length; ++i)
        {
            //遮罩打开
            mask = this.TeamMember[i].Find("Mask");
            if (mask != null)
            {
                var member = this.TeamManager.GetMemberByIndex(i);
                if(member == null || member.CharGuid < 0)
                {
                    // 空位置不能选择
                    mask.gameObject.SetActive(false);
                    continue;
                }
                mask.gameObject.SetActive(true);
                if(i == nIndex)
                {
                    mask.gameObject.SetActive(false);
                }
            }
        }
    }

    // 设置状态图标
    private void UpdateAddExpMemberInfo(Transform t, GameDefine_Globe.MemberState eState)
    {
        // 修改状态图标
        var child = t.Find("SameScene");
        // Of the three icons SameScene, OtherScene and NoMember, only the one matching eState is
        // shown.
        if(child != null)
        {
            child.gameObject.SetActive(eState == GameDefine_Globe.MemberState.SameScene);
        }
        child = t.Find("OtherScene");
        if(child != null)
        {
            child.gameObject.SetActive(eState == GameDefine_Globe.MemberState.OtherScene);
        }
        child = t.Find("NoMember");
        if(child != null)
        {
            child.gameObject.SetActive(eState == GameDefine_Globe.MemberState.NoMember);
        }
    }

    private void UpdateAddExpLabel()
    {
        // Each member in the same scene adds 15 percent, so two such members give "EXP +30%". The
        // text is built in a pooled builder that is recycled after ToString.
        int rate = this.TeamManager.GetTeamMemberSameSceneCount() * 15;
        StringBuilder vString = MyStrBuilder.Get();
        vString.Append("EXP +");
        vString.Append(rate);
        vString.Append("%");
        string text = vString.ToString();
        MyStrBuilder.Recycle(vString);
        UIManager.SetLabel(this.AddExpRate, text);
    }

    #region fake

    // 队伍玩家从左到右 1/2/3
    private void ShowMemberModel(int nPos, TeamMemberUnit vUnit)
    {
        // A null member is skipped. Otherwise the model at nPos is built from the member through
        // TeamFakeObj.
        if(vUnit == null)
        {
            return;
        }

        this.TeamFakeObj.InitTeamMemberModel(nPos, vUnit);
    }

    private void DeleteMemberModel(int nPos)
    {
        this.TeamFakeObj.DeleteTeamMemberModel(nPos);
    }


    /// <summary>
    /// Switches the scene's team fake object, the UI texture that shows it and every member model
    /// on or off together.
    /// </summary>
    private void SetFakeObj(bool nActive)
    {
        if(nActive)
        {
            GameManager.gameManager.ActiveScene.ShowTeamFakeObj();
            this.ShowTexture.gameObject.SetActive(true);
            this.TeamFakeObj.SetAllModel(true);
        }
        else
        {
            GameManager.gameManager.ActiveScene.HideTeamFakeObj();
            this.ShowTexture.gameObject.SetActive(false);
            this.TeamFakeObj.SetAllModel(false);
        }
    }

    /// <summary>
    /// Hides everything before deleting the models; this runs only from OnDestroy.
    /// </summary>
    private void DeleteFakeObj()
    {
        this.SetFakeObj(false);
        this.TeamFakeObj.DeleteAllModel();
    }

    #endregion

    #region 自动匹配
    private void InitAutoMatchPanel()
    {
        this.TargetList.Reposition();
        this.TargetScrollView.ResetPosition();
        // The panel is reset to the team's saved target with a simulated click. The team's stored
        // min and max then overwrite the defaults that ResetTargetPanel loaded.
        this.ResetTargetPanel(TeamManager.AutoMatchTargetId, true);
        this.SetLimitLabel(this.TeamManager.MinLimit, this.TeamManager.MaxLimit);
    }

    private void InitTargetList()
    {
        // Existing rows are hidden and the dictionary is cleared before rebuilding. The -1 "all
        // targets" row is created first so child targets can find parents.
        NGUITools.HideChildren(TargetList, itemRoot01);
        TargetItemDic.Clear();
        // 添加TargetItem
        this.CreateTargetItem(-1);
        // 玩家在异世界时不添加目标
        bool playInOtherWorld = Utils.IsInOtherWorld(false);
        if (!playInOtherWorld)
        {
            List<Tab_TeamPlatform> lstTab = DataInstance<Tab_TeamPlatform>.Instance.ListData;
            for(int i = 0; i < lstTab.Count; i++)
            {
                // Targets whose MinLevelLimit is above the player's current level get no row. In
                // another world only the "all targets" row is built.
                if(GameManager.gameManager.PlayerDataPool.AttrData.Level < DataInstance<Tab_TeamPlatform>.Instance
                    .GetDataById(lstTab[i].ID).MinLevelLimit)
                {
                    continue;
                }
                this.CreateTargetItem(lstTab[i].ID);
            }
        }
        // Rows are initialised only after every child has been attached to its parent.
        foreach(var key in this.TargetItemDic.Keys)
        {
            this.TargetItemDic[key].Init();
        }
        this.TargetList.Reposition();
    }

    private void ResetTargetPanel(int nTargetId, bool needResetPosition = false)
    {
        this.CurTarget = nTargetId;
        // A target TeamManager does not allow falls back to -1, the "all targets" row.
        if(global::TeamManager.CanAddTargetList(nTargetId) == false)
        {
            this.CurTarget = -1;
        }
        TeamPlatformItemUILogic item = null;
        int findKey = this.CurTarget;
        bool isMain = false;
        var platfromInfo = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(this.CurTarget);
        // A child target is found through its parent row (ClassID). A target with no row or
        // ClassID 0 is a top-level row and is looked up by its own id.
        if(platfromInfo != null && platfromInfo.ClassID != 0)
        {
            findKey = platfromInfo.ClassID;
        }
        else
        {
            isMain = true;
        }
        int offsetY = 0;
        int itemOffsetY = 72;
        float childOffsetY = 0f;
        Vector3 move = Vector3.zero;
        foreach(var key in this.TargetItemDic.Keys)
        {
            var curItem = this.TargetItemDic[key];
            // 普通的按钮，没有孩子按钮
            move.y = -(offsetY) * itemOffsetY - childOffsetY;
            curItem.transform.localPosition = move;
            offsetY++;
            // Every active row is collapsed, then only the row with findKey is expanded again; row
            // positions follow the same 72-unit stacking as in OnTargetItemBtnClick.
            if(curItem.Active == true)
            {
                curItem.SetChildList(false);
                if(key == findKey)
                {
                    item = curItem;
                    // 激活赋值childList
                    item.SetChildList(true);
                    Transform child = item.transform;
                    // 设置主按钮点击
                    if(isMain)
                    {
                        // When needResetPosition is true, the selection is also replayed as a
                        // click on the main row or on the child named after CurTarget.
                        if(needResetPosition)
                        {
                            item.OnMainBtnClick();
                        }
                    }
                    else if(child != null)
                    {
                        child = child.Find("ChildList");
                        childOffsetY = child.GetComponent<UIGrid>().cellHeight * child.childCount;
                        child.localPosition = new Vector3(0, -itemOffsetY, 0);
                        if(child != null)
                        {
                            for(int i = 0; i < child.childCount; i++)
                            {
                                Transform childItem = child.GetChild(i);
                                if(childItem.name.Equals(this.CurTarget.ToString()))
                                {
                                    if(needResetPosition)
                                    {
                                        item.OnChildBtnClick(childItem.gameObject);
                                    }                                    
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        // If no row matched, the method returns without touching limits, description, toggle or
        // scroll position.
        if(item == null)
        {
            return;
        }
        this.InitLimitList(this.CurTarget);
        this.InitDescribePanel(this.CurTarget);
        // The auto-match toggle is shown only for a target that has a table row.
        this.AutoMatchToggle.gameObject.SetActive(platfromInfo != null);
        this.TargetList.Reposition();
        this.TargetScrollView.ResetPosition();
    }

    private void CreateTargetItem(int nTargetId)
    {
        // 队伍限制
        if(global::TeamManager.CanAddTargetList(nTargetId) == false)
        {
            return;
        }
        GameObject go = null;
        Tab_TeamPlatform info = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(nTargetId);
        // A target with no table row or ClassID 0 becomes a top-level row. The row is named after
        // the id so click handlers can parse it back, and a duplicate id is not added to the
        // dictionary again.
        if(info == null || info.ClassID == 0)
        {
            // 首目标
            go = NGUITools.GetChild(TargetList, itemRoot01, TargetPrefab);
            if(go == null)
            {
                return;
            }
            TeamPlatformItemUILogic item = this.CheckAndAddComp<TeamPlatformItemUILogic>(go);
            if(item == null)
            {
                return;
            }
            if(this.TargetItemDic.ContainsKey(nTargetId) == false)
            {
                this.TargetItemDic.Add(nTargetId, item);
            }
            go.name = nTargetId.ToString();
            item.Init(nTargetId, OnTargetItemBtnClick, OnTargetChildItemBtnClick,
            // "全部目标"
                StrDictionary.GetClientDictionaryString(1672066));
        }
        else if(this.TargetItemDic.ContainsKey(info.ClassID))
        {
            // A child target is attached only if its parent row already exists. Children whose
            // parent row was skipped, or not yet created, are dropped.
            this.TargetItemDic[info.ClassID].AddChild(nTargetId);
        }
    }

    private void InitLimitList(int nTargetId)
    {
        Tab_TeamPlatform info = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(nTargetId);
        int min = 0;
        int max = 0;
        if(info == null)
        {
            min = 1;
            max = GetPlayerMaxLevel();
            this.CurMinLevel = min;
            this.CurMaxLevel = max;
        }
        else
        {
            min = info.MinLevelLimit;
            max = info.MaxLevelLimit;
            if(max < 0)
            {
                max = GetPlayerMaxLevel();
            }
            int level = this.vMainPlayer.BaseAttr.Level;
            // 当前级别
            this.CurMinLevel = info.DefaultMin > 0 ? level - info.DefaultMin : min;
            // Defaults are centred on the player's level and then clamped. At level 80 with
            // DefaultMin 10, DefaultMax 5, MinLevelLimit 60 and MaxLevelLimit -1, the range
            // becomes 70 to 85, and any value outside 60 to the level-table cap is pulled back
            // inside.
            this.CurMaxLevel = info.DefaultMax > 0 ? level + info.DefaultMax : max;
            if(this.CurMinLevel < min)
            {
                this.CurMinLevel = min;
            }
            if(this.CurMaxLevel > max)
            {
                this.CurMaxLevel = max;
            }
        }
        this.SetLimitLabel(this.CurMinLevel, this.CurMaxLevel);
    }

    private void SetLimitLabel(int nMin = -1, int nMax = -1)
    {
        // A value of 0 or below leaves that side unchanged. Accepted values are written back into
        // CurMinLevel and CurMaxLevel, which is how the clamps in the plus and minus handlers take
        // effect.
        if(nMin > 0)
        {
            // "{0}级" 文本
            UIManager.SetLabel(this.MinLevelLabel, 
                StrDictionary.GetClientDictionaryString(1672035,
                    Utils.GetLvlString(nMin)));
            this.CurMinLevel = nMin;
        }
        if(nMax > 0)
        {
            UIManager.SetLabel(this.MaxLevelLabel, StrDictionary.GetClientDictionaryString(1672035,
                        Utils.GetLvlString(nMax)));
            this.CurMaxLevel = nMax;
        }
    }

    // 目标面板
    private void InitDescribePanel(int nTargetId)
    {
        // The time text comes from the target's TimeLimitID. With no row, a default text is shown.
        Tab_TeamPlatform info = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(nTargetId);
        UIManager.SetLabel(this.TimeDesc, info != null ?
            StrDictionary.GetClientDictionaryString(info.TimeLimitID) :
            StrDictionary.GetClientDictionaryString(1672067));
        // Target 1 shows member count times 100 percent; all other targets show (count - 1) times
        // 15, so a three-person team shows 30%.
        if(nTargetId == 1)
        {
            // EXP加成为队伍成员总数*100%
            this.ExpRate.transform.parent.gameObject.GetComponent<UILabel>().text = 
                StrDictionary.GetClientDictionaryString(2000107);
            UIManager.SetLabel(this.ExpRate, this.TeamManager.MemberCount * 100 + "%");
        }
        else
        {
            // EXP加成为队伍成员数据减1*15%
            this.ExpRate.transform.parent.gameObject.GetComponent<UILabel>().text = 
                StrDictionary.GetClientDictionaryString(2000091);
            UIManager.SetLabel(this.ExpRate, (this.TeamManager.MemberCount - 1) * 15 + "%");
        }
        this.MonsterHpRate.transform.parent.gameObject.SetActive(info != null && info.IsShowAddHp);
        if(info != null && info.IsShowAddHp)
        {
            // Monster HP: more than two members gives 260% on target 1 and 220% elsewhere, exactly
            // two gives 180% or 160%, and a single member gives 100%. The line is shown only when
            // the row sets IsShowAddHp.
            int addRate = 100;
            if(this.TeamManager.MemberCount > 2)
            {
                addRate = (info.ID == 1 ? 260 : 220);
            }
            else if(this.TeamManager.MemberCount > 1)
            {
                addRate = (info.ID == 1 ? 180 : 160);
            }
            UIManager.SetLabel(this.MonsterHpRate, addRate + "%");
        }
    }

    // 等级表中的最高等级
    public static int GetPlayerMaxLevel()
    {
        // Returns the Level of the last row in the level table, so the table order decides the
        // cap. Enumerable.Last throws if the table is empty.
        var last = System.Linq.Enumerable.Last(DataInstance<Tab_LevelExp>.Instance.ListData);
        return last.Level;
    }

    private void OnCloseMinKeyBoard(int nLevel)
    {
        // A negative result means nothing was confirmed, and the current minimum is written back
        // unchanged.
        if(nLevel < 0)
        {
            SetLimitLabel(this.CurMinLevel);
        }
        else
        {
            SetLimitLabel(nLevel);
        }
    }

    private void OnCloseMaxKeyBoard(int nLevel)
    {
        if(nLevel < 0)
        {
            SetLimitLabel(-1, this.CurMaxLevel);
        }
        else
        {
            SetLimitLabel(-1, nLevel);
        }
    }

    #endregion

    private bool CanAutoMatch()
    {
        if(vMainPlayer.IsTeamLeader() == false)
        {
            return false;
        }
        // A negative target id means no target is set; this shows tip 1033 and refuses.
        if(this.TeamManager.AutoMatchTargetId < 0)
        {
            MessageTipManager.ShowTips(1033);
            return false;
        }
        return true;
    }

    private bool CanShoutFormTeam()
    {
        // 是队长
        if(vMainPlayer.IsTeamLeader() == false)
        {
            return false;
        }
        // 有目标
        if(this.TeamManager.AutoMatchTargetId < 0)
        {
            MessageTipManager.ShowTips(1033);
            return false;
        }
        // 队伍人数不满
        if(this.TeamManager.MemberCount >= 3)
        {
            // A team of three or more counts as full, and shouting is refused with tip 1035.
            MessageTipManager.ShowTips(1035);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Colours the child "Label" dark or grey and enables or disables the button to match bActive.
    /// </summary>
    private void SetButtonActive(GameObject go, bool bActive)
    {
        UIButton btn = go.GetComponent<UIButton>();
        Transform labelTrans = go.transform.Find("Label");
        if(labelTrans != null)
        {
            var labelCmp = labelTrans.GetComponent<UILabel>();
            string color = bActive ? "2D303C" : "4f4f4f";
            labelCmp.color = Utils.GetColorByString(color);
        }
        if(btn != null)
        {
            btn.isEnabled = bActive;
        }
    }

    private string GetLastTime(float fTime)
    {
        // Returns an empty string once the time has passed. Otherwise it returns the remaining
        // seconds rounded up by adding 1 before truncating, so 2.3 seconds left shows "(3)".
        if(fTime < Time.time)
        {
            return "";
        }

        StringBuilder vString = MyStrBuilder.Get();
        vString.Append("(");
        vString.Append((int)(fTime - Time.time + 1));
        vString.Append(")");
        string result = vString.ToString();
        MyStrBuilder.Recycle(vString);
        return result;
    }

    // 更新催促队长的时间数字
    private void UpdateUrgeClickTime()
    {
        // -1 means no urge cooldown is running.
        if(this.UrgeClickTime < 0)
        {
            return;
        }
        UIManager.SetLabel(this.UrgeTeamLeaderLabel, StrDictionary.GetClientDictionaryString(1672063) + 
            this.GetLastTime(this.UrgeClickTime));
        
        // When the deadline passes, the field is reset to -1 and the button is re-enabled, so this
        // branch runs only once per cooldown.
        if(this.UrgeClickTime < Time.time)
        {
            this.UrgeClickTime = -1f;
            // 可以点击了
            this.UrgeTeamLeaderBtn.isEnabled = true;
            Transform labelTrans = this.UrgeTeamLeaderBtn.transform.Find("Label");
            if(labelTrans != null)
            {
                labelTrans.GetComponent<UILabel>().color = Utils.GetColorByString("2D303C");
            }  
        }
    }

    // 更新喊话的时间数字
    private void UpdateShoutTime()
    {       
        if(this.ShoutTime < 0)
        {
            return;
        }
        if(this.ShoutTime < Time.time)
        {
            // ShoutTime is set to -1 before GetLastTime is called, so the ready label gets no
            // seconds suffix. The button comes back only for the leader.
            this.ShoutTime = -1f;
            //快速喊话
            this.QuickShoutBtn.isEnabled = vMainPlayer.IsTeamLeader();
            UIManager.SetLabel(this.QuickShoutLabel, 
                StrDictionary.GetClientDictionaryString(1672064) + this.GetLastTime(this.ShoutTime));
            UIManager.SetLabelColor(this.QuickShoutLabel, "[2D303Cff]");
        }
        else
        {
            // 冷却 {0}s
            UIManager.SetLabel(this.QuickShoutLabel, 
                StrDictionary.GetClientDictionaryString(1672093) + this.GetLastTime(this.ShoutTime));
            UIManager.SetLabelColor(this.QuickShoutLabel, "[4f4f4fff]");
        }

    }

    #region UI图片素材
    //窗体左侧底部背景        
    GameObject BuildTeamPanel = null;
    //未组队置灰痕迹背景
    GameObject[] MemberListBg = null;
    //已组队，队伍成员痕迹背景
    GameObject HaveTeamPanel = null;
    // 解散队伍
    UIButton DismissTeamBtn = null;
    //队伍成员
    Transform[] TeamMember = null;
    // 表情图片
    GameObject NoMen = null;
    GameObject BigBg = null;
    // 组队描述信息
    UILabel CreateDesc = null;

    /// <summary>
    /// Shows the render texture of the team fake-object camera; SetFakeObj toggles it with the
    /// models.
    /// </summary>
    UITexture ShowTexture = null;
    // 点击小头像展示的UI    
    TeamButtonContral ButtonContral = null;

    // 带升级目标
    Transform TargetTrans = null;
    GameObject AutoMatchBtn = null;
    GameObject QuitAutoMatchBtn = null;
    UIButton EnterCopySceneBtn = null;
    UIButton UrgeTeamLeaderBtn = null;
    UILabel UrgeTeamLeaderLabel = null;
    UIButton QuickShoutBtn = null;
    UILabel QuickShoutLabel = null;
    Transform[] AddExpTeamMemberList = null;
    UILabel AddExpRate = null;

    // 快速邀请玩家
    TeamInvitePanelUILogic InvitePanel = null;
    // 带升级目标 - 设置面板
    GameObject AutoMatchPanel = null;
    GameObject TargetPrefab = null;
    /// <summary>
    /// Parent table of the target rows; it is repositioned after every layout change in the target
    /// tree.
    /// </summary>
    UITable TargetList = null;
    UIScrollView TargetScrollView = null;
    UILabel TimeDesc = null;
    UILabel ExpRate = null;
    UILabel MonsterHpRate = null;
    UIToggle AutoMatchToggle = null;

    // 点击全部目标显示的按钮
    GameObject TargetBtn = null;
    // 队长标志
    GameObject LeaderMark = null;
    // 巅峰等级
    GameObject DianFengLevelPrefab = null;

    GameObject ListObj = null;
    GameObject CombatPrefab = null;
    #endregion

    /// <summary>
    /// Assigned once in InitAttr; while it is null, InitAttr runs again.
    /// </summary>
    AttributeList list = null;
    /// <summary>
    /// Read from ObjManager on every access, so it can be null before the main player exists. Only
    /// some handlers check for that.
    /// </summary>
    private Obj_MainPlayer vMainPlayer
    {
        get
        {
            return Singleton<ObjManager>.Instance.MainPlayer;
        }
    }

    /// <summary>
    /// Read through GameManager on every access and not cached in this class.
    /// </summary>
    private TeamManager TeamManager
    {
        get
        {
            return GameManager.gameManager.TeamManager;
        }
    }

    private ZhenFaData ZhenFaData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.ZhenFaData;
        }
    }

    List<TeamMemberInfo> robatInfos = new List<TeamMemberInfo>();
    #region 自动匹配
    private UILabel MaxLevelLabel = null;
    private UILabel MinLevelLabel = null;
	
	GameObject KeyWordPrefab = null;
	GameObject MinKeyWordRoot = null;
	GameObject MaxKeyWordRoot = null;

    /// <summary>
    /// Slot chosen in OnTeamMemberBtnClick; -1 means none has been chosen since the window was
    /// created.
    /// </summary>
    private int CurIndex = -1;
    /// <summary>
    /// True between OnChangePosBtnClick and the next ClearAllMask, which every mask click, many
    /// buttons and new-member events call.
    /// </summary>
    private bool ChangeingPos = false;

    // 队伍影子
    private TeamFakeObject TeamFakeObj = null;

    // 缓存目标，键为目标id（如果是null，那么为全部目标；如果是child目标，那么检索id为其classId）为键
    private Dictionary<int, TeamPlatformItemUILogic> TargetItemDic = new Dictionary<int, TeamPlatformItemUILogic>();
    // 当前目标
    private int CurTarget = -1;
    /// <summary>
    /// Working level range of the target panel. It changes through SetLimitLabel, InitLimitList and
    /// the plus and minus handlers, and ChangeTarget sends it.
    /// </summary>
    private int CurMinLevel = 1;
    private int CurMaxLevel = 600;
    private TeamPlatformItemUILogic ButtonGo = null;

    private TeamTargetKeyBoardUI MinKeyBoard = null;
    private TeamTargetKeyBoardUI MaxKeyBoard = null;

    // 是否打开过自动匹配tips
    public bool IsOpenAutoMatch = false;
	
	GameObject m_NeedTag=null;
	GameObject m_NeedRobotRoot=null;

    #endregion

    #region 时间变量

    // 等待队长倒计时
    private float BecomeLeaderDuration = 5f;
    private float BecomeLeaderStartTime = 0f;

    // 催促队长倒计时
    private float UrgeClickTime = -1f;

    // 喊话倒计时
    private float ShoutDuration = -1f;
    /// <summary>
    /// Deadline of the shout cooldown in Time.time seconds; -1 means no cooldown is running.
    /// </summary>
    private float ShoutTime = -1f;
    #endregion
}
