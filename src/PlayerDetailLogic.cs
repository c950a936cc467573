/*
 * Drives a popup that shows another player's name, level, hex ID, guild and head icon, with
 * buttons for friend, blacklist, team, guild, chat, gift and flower actions. Awake binds the
 * widgets from the attribute list by fixed index and registers three event handlers, which
 * OnDestroy unregisters. SetUpdateInfo (online data), SetOutLineInfo (friend-list data) or the
 * public SetRobotInfo fill the shared n_ fields and then call RefreshItem to toggle the button
 * pairs. Most button handlers first pass through SetRobotBtnClick, which swallows the click for
 * robots. They then check blacklist, map and level before calling a manager and closing
 * UIInfo.PlayerDetail.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shark;
using Games.LogicObj;

/// <summary>
/// Awake and OnDestroy override ComponentBase, which also supplies GetAttrList and
/// AddAndProcessCoroutine used below.
/// </summary>
public class PlayerDetailLogic : ComponentBase
{

    private UILabel m_PlayerName;
    private UILabel m_PlayerLevel;
    private UILabel m_PlayerId;
    private UISprite m_HeadIcon;
    private UISprite m_HeadPeiShi;
    private GameObject m_AddFriendBtn;
    private GameObject m_DelFriendBtn;
    private GameObject m_AddScreenBtn;
    private GameObject m_CancelScreenBtn;
    private GameObject m_InviteTeamBtn = null;
    private GameObject m_RequestJoinTeamBtn = null;
    private GameObject m_TalkBtn;
    private GameObject m_NoTalkBtn;
    private GameObject m_FlowerBtn;
    private GameObject m_BG;
    private UILabel m_GuildName = null;
    private UISprite m_DianFengLvlBg = null;
    private GameObject m_BtnObj = null;
    private UISprite m_BGSprite;    // 背景色框

    /// <summary>
    /// Identity of the player being shown, written by whichever setter ran last and read by the
    /// button handlers. n_PlayerGuid is the key for friend, blacklist, chat, gift and flower calls.
    /// </summary>
    private string n_PlayerName; // 角色名字
    private int n_PlayerLevel; // 角色等级
    private int n_PlayerId;       // 角色ID
    private long n_PlayerGuid; // 角色唯一IDGUID
    /// <summary>
    /// Set only through Event_SetOutLine. While true, view-info and invite-team show tip 2716
    /// instead of acting.
    /// </summary>
    private bool m_IsOutLine = false; // 是否离线
    /// <summary>
    /// When true, RefreshItem shows a fixed button layout and SetRobotBtnClick consumes every
    /// routed click. Set it through IsRobot before SetRobotInfo so the refresh at the end of that
    /// setter takes the robot branch.
    /// </summary>
    private bool m_isRobot = false;
    private int m_MenPai = 0;
    private int m_Sex = 0;
    public bool IsRobot { get { return m_isRobot; } set { m_isRobot = value; } }
    /// <summary>
    /// Values start at 1. Handlers pass them as int to SetRobotBtnClick, which casts them back to
    /// pick a tip.
    /// </summary>
    private enum BtnClickIndex
    {
        ViewInfo = 1,
        SendMessage,
        AddFriend,
        InviteTeam,
        AddScreen,
        SendFlower,
        InviteGuild,
        SendGift,
        RequestTeam
    }

    private string[] m_professionIcons =
    {
        "Create-role_icon_occupation_10_on",
        "Create-role_icon_occupation_20_on",
        "Create-role_icon_occupation_30_on",
        "Create-role_icon_occupation_40_on"
    };

    /// <summary>
    /// Team invite, join request and guild invite read the target from this shared store, not from
    /// n_PlayerGuid.
    /// </summary>
    private OtherPlayerData otherPlayerData { get { return GameManager.gameManager.OtherPlayerData; } }
    private Obj_MainPlayer vMainPlayer { get { return ObjManager.Instance.MainPlayer; } }
    private TeamManager TeamManager { get { return GameManager.gameManager.TeamManager; } }

    /// <summary>
    /// InitInspector must run first, because every widget field is null until it does. Talk and
    /// no-talk are mutually exclusive: no-talk shows when the friend panel is already open, which
    /// matches BtnOnClickSendMessage doing nothing in that case.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        m_NoTalkBtn.SetActive(false);
        m_TalkBtn.SetActive(false);

        if(UIManager.GetUIByUIInfo((int)UIInfo.FriendPanel) != null) {
            m_NoTalkBtn.SetActive(true);
        }
        else {
            m_TalkBtn.SetActive(true);
        }

        UpdateFlowerBtn();
        // Each registration is paired with an UnRegisterEvent in OnDestroy. Without that pairing,
        // handlers would keep firing into a destroyed component.
        CEventManager.Instance.RegisterEvent<GC_DetailAttribute_Other>(EEventType.Event_CheckTargetInfo_Other, this.SetUpdateInfo);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_SetOutLine, this.SetOutLine);
        CEventManager.Instance.RegisterEvent<FriendUnit>(EEventType.Event_SetOutLineInfo, this.SetOutLineInfo);
        // Start and OnEnable are invoked directly here. RefreshItem therefore runs before any
        // player data arrives, and the buttons reflect default field values until a setter
        // refreshes them.
        Start();
        OnEnable();
    }

    void Start()
    {
        RefreshItem();
    }

    /// <summary>
    /// Robot targets get a fixed layout. Otherwise each add/remove pair flips only when it
    /// currently shows the opposite state, so a pair that is both active or both inactive is left
    /// alone. The team pair is always set directly.
    /// </summary>
    private void RefreshItem()
    {
        if (m_isRobot == true)
        {
            m_AddFriendBtn.SetActive(true);
            m_DelFriendBtn.SetActive(false);
            m_AddScreenBtn.SetActive(true);
            m_CancelScreenBtn.SetActive(false);
            m_RequestJoinTeamBtn.SetActive(false);
            m_InviteTeamBtn.SetActive(true);
        }
        else
        {
            // Friend status is looked up by n_PlayerGuid, so this must run after a setter has
            // stored the guid.
            if (GameManager.gameManager.FriendManager.IsFriendByGroup(this.n_PlayerGuid))
            {
                if (this.m_AddFriendBtn.activeSelf && !this.m_DelFriendBtn.activeSelf)
                {
                    this.m_AddFriendBtn.SetActive(false);
                    this.m_DelFriendBtn.SetActive(true);
                }

            }
            else
            {
                if (!this.m_AddFriendBtn.activeSelf && this.m_DelFriendBtn.activeSelf)
                {
                    this.m_AddFriendBtn.SetActive(true);
                    this.m_DelFriendBtn.SetActive(false);
                }

            }

            if (GameManager.gameManager.FriendManager.IsBlackNameByGroup(this.n_PlayerGuid))
            {
                if (this.m_AddScreenBtn.activeSelf && !this.m_CancelScreenBtn.activeSelf)
                {
                    this.m_AddScreenBtn.SetActive(false);
                    this.m_CancelScreenBtn.SetActive(true);
                }
            }
            else
            {
                if (!this.m_AddScreenBtn.activeSelf && this.m_CancelScreenBtn.activeSelf)
                {
                    this.m_AddScreenBtn.SetActive(true);
                    this.m_CancelScreenBtn.SetActive(false);
                }
            }
            bool bIsLeader = false;
            if (vMainPlayer != null)
            {
                // Invite shows when the main player is in a team or the target has no team (TeamId
                // < 0); otherwise join-request shows. Example: main player not in a team and
                // target TeamId 5 gives false, so only request-join is visible. A null main player
                // also gives false.
                bIsLeader = vMainPlayer.IsInTeam() || otherPlayerData.TeamId < 0;
            }

            m_RequestJoinTeamBtn.SetActive(!bIsLeader);
            m_InviteTeamBtn.SetActive(bIsLeader);
        }
    }

    /// <summary>
    /// Removes exactly the three handlers that Awake registered, with the same delegates.
    /// </summary>
    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent<GC_DetailAttribute_Other>(EEventType.Event_CheckTargetInfo_Other, this.SetUpdateInfo);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_SetOutLine, this.SetOutLine);
        CEventManager.Instance.UnRegisterEvent<FriendUnit>(EEventType.Event_SetOutLineInfo, this.SetOutLineInfo);
    }

    // 更新送花按钮信息
    void UpdateFlowerBtn()
    {
        // Driven by a bit in the main player's FunctionOpen mask. With the flower button hidden,
        // the background sprite shrinks to 256 high while the collider stays 313. When shown, both
        // are 302.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionType.FlowerBtnShow)) {
            m_FlowerBtn.SetActive(false);
            m_BG.GetComponent<BoxCollider>().size = new Vector3(258, 313, 0);
            m_BG.GetComponent<UISprite>().width = 258;
            m_BG.GetComponent<UISprite>().height = 256;
        }
        else {
            m_FlowerBtn.SetActive(true);
            m_BG.GetComponent<BoxCollider>().size = new Vector3(258, 302, 0);
            m_BG.GetComponent<UISprite>().width = 258;
            m_BG.GetComponent<UISprite>().height = 302;
        }
    }

    //======================
    // 初始化
    // ---------------------
    void InitInspector()
    {
        // Binding is purely positional. Object slots 0 to 17 and button slots 0 to 11 must match
        // the prefab's attribute list order, and a shorter list throws on indexing.
        AttributeList sObj = GetAttrList();

        List<GameObject> pList = sObj.m_lstGameObj;
        m_PlayerName = pList[0].GetComponent<UILabel>();
        m_PlayerLevel = pList[1].GetComponent<UILabel>();
        m_PlayerId = pList[2].GetComponent<UILabel>();
        m_HeadIcon = pList[3].GetComponent<UISprite>();
        m_HeadPeiShi = pList[4].GetComponent<UISprite>();
        m_AddFriendBtn = pList[5];
        m_DelFriendBtn = pList[6];
        m_AddScreenBtn = pList[7];
        m_CancelScreenBtn = pList[8];
        m_InviteTeamBtn = pList[9];
        m_RequestJoinTeamBtn = pList[10];
        m_TalkBtn = pList[11];
        m_NoTalkBtn = pList[12];
        m_FlowerBtn = pList[13];
        m_BG = pList[14];
        m_GuildName = pList[15].GetComponent<UILabel>();
        m_DianFengLvlBg = pList[16].GetComponent<UISprite>();
        m_BtnObj = pList[17];

        // The button list has its own order, separate from the GameObject list above. For example,
        // button 5 is add-friend while GameObject 5 is the add-friend button's object.
        List<UIButton> pBtnList = sObj.m_lstUIButton;

        // 邀请加入帮会
        pBtnList[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.BtnOnClickInviteJoinToGuild)));

        // 送礼
        pBtnList[1].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.BtnOnClickSendGift)));

        // 取消黑名单
        pBtnList[2].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.BtnOnClickCancelScreen)));

        // 屏蔽
        pBtnList[3].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.BtnOnClickScreenPlayer)));

        // 删除好友
        pBtnList[4].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.BtnOnClickDelFriend)));

        // 添加好友
        pBtnList[5].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.BtnOnClickAddFriend)));

        // 申请入队
        pBtnList[6].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.BtnOnClickRequestJoin)));

        // 邀请入队
        pBtnList[7].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.BtnOnClickInviteJoin)));

        // 私人聊天
        pBtnList[8].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.BtnOnClickSendMessage)));

        // 玩家详细信息
        pBtnList[9].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.BtnOnClickCheckOtherPlayerInfo)));

        //送花
        pBtnList[10].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickSendFlowerBtn)));

        // 关闭界面
        pBtnList[11].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.CloseUIBtnOnClick)));
    }

    //======================
    // 消息事件
    // ---------------------
    void SetUpdateInfo(GC_DetailAttribute_Other vMsg)
    {
        // Handles the detailed attribute reply for an online player and overwrites every shared
        // identity field.
        n_PlayerName = vMsg.UserName; //角色名
        n_PlayerLevel = vMsg.Level;    //角色等级
        n_PlayerId = vMsg.ObjId;              //角色Id
        m_PlayerName.text = n_PlayerName;
        m_Sex = vMsg.Sex;

        // Levels above 350 display as the excess with sprite DianFengLvl_00. Example: 362 shows
        // "12", while exactly 350 shows "350" with DianFengLvl_01.
        int nOffectNumber = 350;

        if (n_PlayerLevel > nOffectNumber)
        {
            m_PlayerLevel.text = "" + (n_PlayerLevel - nOffectNumber);
            m_DianFengLvlBg.spriteName = "DianFengLvl_00";
        }
        else
        {
            m_PlayerLevel.text = n_PlayerLevel.ToString();
            m_DianFengLvlBg.spriteName = "DianFengLvl_01";
        }

        n_PlayerGuid = vMsg.Guid; //角色Id
        // Formats the guid as uppercase hex with no prefix; for example, 255 shows "FF". The
        // offline setter adds an "ID : " prefix instead.
        m_PlayerId.text = String.Format("{0:X}", n_PlayerGuid);  //角色ID
        // A null or empty guild name falls back to client dictionary entry 1662218.
        if (string.IsNullOrEmpty(vMsg.GuildName))
        {
            m_GuildName.text = StrDictionary.GetClientDictionaryString(1662218);
        }
        else
        {
            m_GuildName.text = vMsg.GuildName;
        }
        m_MenPai = vMsg.MenPai;

        // The ornament sprite is optional in the prefab, so it is null-checked before use.
        if (m_HeadPeiShi != null)
        {
            PeiShiDatacs.SetPeiShi_Head(m_HeadPeiShi, vMsg.HeadPeiShiId);
        }
        // Runs after n_PlayerGuid is stored, because the friend and blacklist checks inside
        // RefreshItem look it up.
        RefreshItem();
        RefreshHeadIcon(this.m_MenPai, m_Sex);
    }

    private void RefreshHeadIcon(int menPai, int sex)
    {
        GameManager.Instance.SetHeadIcon(m_HeadIcon, menPai, sex);
    } 

    // 设置非在线数据
    private void SetOutLineInfo(FriendUnit vData)
    {
        m_Sex = vData.Sex;
        n_PlayerName = vData.Name;
        n_PlayerLevel = vData.Level;
        n_PlayerId = vData.ObjId;
        m_PlayerName.text = n_PlayerName;

        int nOffectNumber = 350;

        if (n_PlayerLevel > nOffectNumber)
        {
            m_PlayerLevel.text = "" + (n_PlayerLevel - nOffectNumber);
            m_DianFengLvlBg.spriteName = "DianFengLvl_00";
        }
        else
        {
            m_PlayerLevel.text = n_PlayerLevel.ToString();
            m_DianFengLvlBg.spriteName = "DianFengLvl_01";
        }

        m_PlayerId.text = "ID : " + String.Format("{0:X}", vData.Guid);
        n_PlayerGuid = vData.Guid;
        m_MenPai = vData.Menpai;
        if (string.IsNullOrEmpty(vData.GuildName))
        {
            m_GuildName.text = StrDictionary.GetClientDictionaryString(1662218);
        }
        else
        {
            m_GuildName.text = vData.GuildName;
        }
        RefreshItem();
        RefreshHeadIcon(this.m_MenPai, vData.Sex);
    }

    /// <summary>
    /// A robot has no guid or object id, so both are set to -1 and the ID label is blank. The guild
    /// label always shows the dictionary fallback.
    /// </summary>
    public void SetRobotInfo(ChatInfo vData)
    {
        m_Sex = vData.Sex;

        n_PlayerName = vData.Name;
        n_PlayerLevel = vData.Level;
        n_PlayerId = -1;
        m_PlayerName.text = n_PlayerName;

        int nOffectNumber = 350;

        if (n_PlayerLevel > nOffectNumber)
        {
            m_PlayerLevel.text = "" + (n_PlayerLevel - nOffectNumber);
            m_DianFengLvlBg.spriteName = "DianFengLvl_00";
        }
        else
        {
            m_PlayerLevel.text = n_PlayerLevel.ToString();
            m_DianFengLvlBg.spriteName = "DianFengLvl_01";
        }

        m_PlayerId.text = "";
        n_PlayerGuid = -1;
        m_MenPai = vData.MenPai;
        m_GuildName.text = StrDictionary.GetClientDictionaryString(1662218);
        RefreshItem();

        RefreshHeadIcon(this.m_MenPai, vData.Sex);
    }

    public void SetOutLine(bool flag)
    {
        m_IsOutLine = flag;
    }
    //======================
    // 控件响应事件
    // ---------------------
    public void BtnOnClickCheckOtherPlayerInfo()
    {
        if (SetRobotBtnClick((int)BtnClickIndex.ViewInfo))
        {
            return;
        }
        // 黑名单禁止
        if (GameManager.gameManager.FriendManager.IsBlackList(n_PlayerGuid))
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(EUISound.ECommon_button04);
            MessageTipManager.ShowTips(2726);
            return;
        }

        if (!m_IsOutLine)
        {
            UIManager.ShowUI(UIInfo.PlayerDiffch);
        }
        else
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(EUISound.ECommon_button04);
            MessageTipManager.ShowTips(2716);
        }

        UIManager.CloseUI(UIInfo.PlayerDetail);
    }

    /// <summary>
    /// 发送聊天
    /// </summary>
    public void BtnOnClickSendMessage()
    {
        if (SetRobotBtnClick((int)BtnClickIndex.SendMessage))
        {
            return;
        }

        // 在其他地图无法私聊
        if (Utils.IsInOtherWorld(true))
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(EUISound.ECommon_FOCUS);
            return;
        }

        // 等级不足125级不能开启私聊功能
        if (!CanClick())
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(EUISound.ECommon_FOCUS);
            MessageTipManager.ShowTips(1662219);
            return;
        }

        // With the friend panel already open, the click does nothing and the popup stays open.
        if(UIManager.GetUIByUIInfo((int)UIInfo.FriendPanel) != null) {            
            return;
        }

        // 跳转到聊天界面
        GameManager.gameManager.FriendManager.SendMessage(n_PlayerGuid);
        UIManager.CloseUI(UIInfo.PlayerDetail);
    }

    /// <summary>
    /// 友情赠送
    /// </summary>
    public void BtnOnClickSendGift()
    {
        if (SetRobotBtnClick((int)BtnClickIndex.SendGift))
        {
            return;
        }

        // 黑名单禁止
        if (GameManager.gameManager.FriendManager.IsBlackList(n_PlayerGuid))
        {
            MessageTipManager.ShowTips(2726);
            return;
        }

        // Both branches take the friend panel to the gift tab. Only the recent-contact branch also
        // marks the target as the gift recipient.
        if (!GameManager.gameManager.FriendManager.IsRecent(n_PlayerGuid))
        {
            UIManager.ShowUI(UIInfo.FriendPanel, OpenFirendUI_SendGift2);
            // 自动加入最近联系人
            GameManager.gameManager.FriendManager.AddRecent(n_PlayerGuid, true);
        }
        else
        {
            // 容错处理
            if(UIManager.GetUIByUIInfo((int)UIInfo.FriendPanel) == null) {
                UIManager.ShowUI(UIInfo.FriendPanel, OpenFirendUI_SendGift);
            }
            else {
                CEventManager.Instance.FireEvent(EEventType.Event_JumoToSendGiftPanel);
                AddAndProcessCoroutine(StartSendGift());
            }
        }
        UIManager.CloseUI(UIInfo.PlayerDetail);
    }

    /// <summary>
    /// Open callback for the not-yet-recent path; it only schedules the delayed jump and never
    /// selects the target.
    /// </summary>
    private void OpenFirendUI_SendGift2(bool bSync, object[] vParam)
    {
        AddAndProcessCoroutine(StartSendGift2());
    }

    private System.Collections.IEnumerator StartSendGift2()
    {
        // The 0.05-second wait lets the panel finish opening before the jump event is handled.
        yield return new WaitForSeconds(0.05f);
        CEventManager.Instance.FireEvent(EEventType.Event_JumoToSendGiftPanel);
    }

    private void OpenFirendUI_SendGift(bool bSync, object[] vParam)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_JumoToSendGiftPanel);

        AddAndProcessCoroutine(StartSendGift());
    }

    /// <summary>
    /// Delays the recipient selection by 0.05 seconds, after which DelayedCallSendGift fires the
    /// jump event again.
    /// </summary>
    private System.Collections.IEnumerator StartSendGift()
    {
        yield return new WaitForSeconds(0.05f);

        DelayedCallSendGift();
    }

    /// <summary>
    /// Clears every friend-list selection first, so only the guid sent next ends up selected as the
    /// recipient.
    /// </summary>
    private void DelayedCallSendGift()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_JumoToSendGiftPanel);
        GameManager.gameManager.FriendManager.SetAllSelectFalse();
        CEventManager.Instance.FireEvent<long>(EEventType.Event_DoSendGiftTroubleOperation, n_PlayerGuid);
    }

    /// <summary>
    /// 邀请入队
    /// </summary>
    public void BtnOnClickInviteJoin()
    {
        if (SetRobotBtnClick((int)BtnClickIndex.InviteTeam))
        {
            return;
        }
        if (IsInBlackNameState())
        {
            return;
        }

        // 黑名单禁止
        if (GameManager.gameManager.FriendManager.IsBlackList(n_PlayerGuid))
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(EUISound.ECommon_button04);
            MessageTipManager.ShowTips(2726);
            return;
        }

        if (!m_IsOutLine)
        {
            // 已在队伍中，无法邀请
            if (otherPlayerData.TeamId >= 0)
            {
                MessageTipManager.ShowTips(1008);
            }

            else if (GameManager.Instance.RunningScene == (int)ESceneID.ESCENE_MENPAI)
            {
                MessageTipManager.ShowTips(1170082);
            }
            else
            {
                this.TeamManager.RequestInvitePlayer(otherPlayerData.Guid, otherPlayerData.Name);
                MessageTipManager.ShowTips(1046); // 邀请好友入队成功
            }

            UIManager.CloseUI(UIInfo.PlayerDetail);
        }
        else
        {
            MessageTipManager.ShowTips(2716);
            UIManager.CloseUI(UIInfo.PlayerDetail);
        }

        // Reached by every path that passed the robot and blacklist checks, including the offline
        // one.
        GameManager.gameManager.SoundManager.PlaySoundEffect(EUISound.ECommon_button04);
    }

    //==================
    //帮会邀请好友入会
    //==================
    public void BtnOnClickInviteJoinToGuild()
    {
        if (SetRobotBtnClick((int)BtnClickIndex.InviteGuild))
        {
            return;
        }
        if (IsInBlackNameState())
        {
            return;
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(EUISound.ECommon_button04);

        // 在其他地图无法邀请入帮
        if (Utils.IsInOtherWorld(true))
        {
            return;
        }    
        
        if (!CanInvitePlayerToGuild())
            return ;

        if (GameManager.gameManager.PlayerDataPool.VipLvl < 1)
        {
            MessageTipManager.ShowTips(3370);
            return;
        }

        // 邀请入会
        CG_InvitePlayerGuild msg = new CG_InvitePlayerGuild();
        msg.GuildId = GameManager.gameManager.PlayerDataPool.GuildId;
        msg.PlayerId = otherPlayerData.Guid;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// Returns false at once for non-robots, so callers continue. For robots it shows a tip and
    /// returns true, so the caller stops.
    /// </summary>
    public bool SetRobotBtnClick(int index)
    {
        if (m_isRobot == false)
        {
            return false;
        }

        // Below level 125 the tip depends on the button: 1662219 for info, chat and friend; 1804
        // for team; 1803 for screen, flower and gift; 520004 for guild. At 125 or above, every
        // button gives 1803. Example: a level-100 player pressing invite-team sees 1804.
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < 125)
        {
            switch ((BtnClickIndex)(index))
            {
                case BtnClickIndex.ViewInfo:
                case BtnClickIndex.SendMessage:
                case BtnClickIndex.AddFriend:    // 等级不足125级
                    MessageTipManager.ShowTips(1662219);
                    break;
                case BtnClickIndex.InviteTeam:
                case BtnClickIndex.RequestTeam:
                    MessageTipManager.ShowTips(1804);
                    break;
                case BtnClickIndex.AddScreen:
                case BtnClickIndex.SendFlower:
                case BtnClickIndex.SendGift:
                    MessageTipManager.ShowTips(1803);
                    break;
                case BtnClickIndex.InviteGuild:
                    // 您还未加入一个有效的帮会。
                    MessageTipManager.ShowTips(520004);
                    break;
            }
        }			
        else
        {
            MessageTipManager.ShowTips(1803);
        }

        return true;
    }
    #region 帮会功能控制
    /// <summary>
    /// A GuildId below 0 means no guild (tip 520004). A guild feature not open gives tip 520005.
    /// Only when both pass is the result true.
    /// </summary>
    bool CanInvitePlayerToGuild()
    {
        bool bCanInvite = false;
        if (GameManager.gameManager.PlayerDataPool.GuildId < 0)
        {
            MessageTipManager.ShowTips(520004);
            return bCanInvite;
        }

        if (!GuildFuncOpen())
        {
            MessageTipManager.ShowTips(520005);
            return bCanInvite;
        }

        return true;
    }

    /// <summary>
    /// A missing Guild row in the function table is logged and treated as open. Otherwise the
    /// unlock level is compared with otherPlayerData's Level or SmallLevel, depending on
    /// UnlockType. Any other unlock type gives false.
    /// </summary>
    bool GuildFuncOpen()
    {
        bool bCanOpen = false;
        Tab_FunctionBase functionBase = DataInstance<Tab_FunctionBase>.Instance.GetDataById((int)EFunctionType.Guild);
        if (functionBase == null)
        {
            LogModule.ErrorLog("Can Not Get FunctionBase Table");
            return true;
        }

        switch (functionBase.UnlockType)
        {
            case (int)EShowType.EST_MainRoleLevel:
                // Example: UnlockParam 30 with Level 25 returns false, so the caller shows tip
                // 520005.
                if (otherPlayerData.Level >= functionBase.UnlockParam)
                {
                    return true;
                }
                break;
            case (int)EShowType.EST_MainRoleSmallLevel:
                if (otherPlayerData.SmallLevel >= functionBase.UnlockParam)
                {
                    return true;
                }
                break;
        }
        return bCanOpen;
    }
    #endregion
    /// <summary>
    /// 申请入队
    /// </summary>
    public void BtnOnClickRequestJoin()
    {
        if (SetRobotBtnClick((int)BtnClickIndex.RequestTeam))
        {
            return;
        }
        if (IsInBlackNameState())
        {
            return;
        }


        if (otherPlayerData.TeamId >= 0)
        {
            // 此队伍人已满
            if (otherPlayerData.TeamMemberCount >= 3)
            {
                MessageTipManager.ShowTips(1003);
            }
            else if(vMainPlayer.IsInTeam())
            {
                MessageBoxLogic.OpenOKCancelBox(
                    StrDictionary.GetClientDictionaryString(1052),
                    null,
                    TeamManager.RequestJoinTeamByGuid,
                    null,
                    otherPlayerData.Guid
                );
            }
            else
            {            
                TeamManager.RequestJoinTeam(otherPlayerData.Guid);
            }
        }
        UIManager.CloseUI(UIInfo.PlayerDetail);
        GameManager.gameManager.SoundManager.PlaySoundEffect(EUISound.ECommon_button04);
    }

    /// <summary>
    /// 添加好友
    /// </summary>
    public void BtnOnClickAddFriend()
    {
        if (SetRobotBtnClick((int)BtnClickIndex.AddFriend))
        {
            return;
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(EUISound.ECommon_button04);

        // 在其他地图无法添加好友
        if (Utils.IsInOtherWorld(true))
        {
            return;
        }

        // 等级不足125级不能添加好友
        if (!CanClick())
        {
            MessageTipManager.ShowTips(1662219);
            return;
        }

        // 黑名单禁止
        if (GameManager.gameManager.FriendManager.IsBlackList(n_PlayerGuid))
        {
            MessageTipManager.ShowTips(2726);
            return;
        }

        GameManager.gameManager.FriendManager.PreAddOrDelFriend(n_PlayerName, m_MenPai , n_PlayerLevel, n_PlayerGuid, true, m_Sex);
        m_AddFriendBtn.SetActive(false);
        m_DelFriendBtn.SetActive(true);

        UIManager.CloseUI(UIInfo.PlayerDetail);
    }

    /// <summary>
    /// 删除好友
    /// </summary>
    public void BtnOnClickDelFriend()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(EUISound.ECommon_button04);
        GameManager.gameManager.FriendManager.PreAddOrDelFriend(n_PlayerName, m_MenPai, n_PlayerLevel, n_PlayerGuid, false, m_Sex);
        UIManager.CloseUI(UIInfo.PlayerDetail);
    }

    /// <summary>
    /// 屏蔽玩家
    /// </summary>
    public void BtnOnClickScreenPlayer()
    {
        if (SetRobotBtnClick((int)BtnClickIndex.AddScreen))
        {
            return;
        }

        string sItemDes = StrDictionary.GetClientDictionaryString(1662221);
        string sOKItemTips = StrDictionary.GetClientDictionaryString(2714, n_PlayerName);

        MessageBoxLogic.OpenOKCancelBox(sOKItemTips, sItemDes, this.ConfigScreenPlayer, alignment: NGUIText.Alignment.Center);

        UIManager.CloseUI(UIInfo.PlayerDetail);
        GameManager.gameManager.SoundManager.PlaySoundEffect(EUISound.ECommon_button04);
    }

    /// <summary>
    /// Uses cached chat info, if present, for the level, VIP, name and contents stored with the
    /// entry; otherwise 0, 0, null, null. The cache is cleared afterwards, so a later blacklist
    /// cannot reuse stale chat details.
    /// </summary>
    private void ConfigScreenPlayer()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(EUISound.ECommon_button04);
        if (GameManager.gameManager.PlayerDataPool.CacheChatInfo != null)
        {
            GameManager.gameManager.FriendManager.AddBlackName(n_PlayerGuid, 
                GameManager.gameManager.PlayerDataPool.CacheChatInfo.Level,
                GameManager.gameManager.PlayerDataPool.CacheChatInfo.Vip,
                GameManager.gameManager.PlayerDataPool.CacheChatInfo.Name,
                GameManager.gameManager.PlayerDataPool.CacheChatInfo.Contents);
        }
        else
        {
            GameManager.gameManager.FriendManager.AddBlackName(n_PlayerGuid, 0, 0, null, null);
        }
        GameManager.gameManager.PlayerDataPool.CacheChatInfo = null;
    }


    /// <summary>
    /// 取消黑名单
    /// </summary>
    public void BtnOnClickCancelScreen()
    {
        GameManager.gameManager.FriendManager.DelFriend(1, n_PlayerGuid);
        m_AddScreenBtn.SetActive(true);
        m_CancelScreenBtn.SetActive(false);
        UIManager.CloseUI(UIInfo.PlayerDetail);
        GameManager.gameManager.SoundManager.PlaySoundEffect(EUISound.ECommon_button04);
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    public void CloseUIBtnOnClick()
    {
        UIManager.CloseUI(UIInfo.PlayerDetail);
        GameManager.gameManager.SoundManager.PlaySoundEffect(EUISound.ECommon_button04);
        CEventManager.Instance.FireEvent<GameObject>(EEventType.Event_GuildMemberItemClickedGameobject, null);
    }

    //======================
    // 位置设置
    // ---------------------
    public void UpdatePosition(bool nIsRight)
    {
        Vector3 vPos = GameManager.gameManager.PlayerDataPool.ChatUrlPosition;
        UISprite vSprite = transform.GetChild(0).GetComponent<UISprite>();
        float selfWidth = vSprite.width;
        float selfHeight = vSprite.height;

        if (nIsRight)
            vPos.x += selfWidth / 2;
        else
            vPos.x -= selfWidth / 2;


        // Uses the first registered UIRoot; without one the position is left unchanged.
        UIRoot root = UIRoot.list[0];
        if (root == null)
        {
            LogModule.ErrorLog("UIRoot is null !");
            return;
        }
        float manualHeight = root.manualHeight / 2;
        // Only the bottom edge is clamped. Example: manualHeight 720 (half 360), height 302, y
        // -200: since 160 < 302, y becomes -58.
        if (vPos.y + manualHeight < selfHeight)
        {
            vPos.y = selfHeight - manualHeight;
        }

        float manualWidth = root.manualWidth / 2;
        if (nIsRight)
        {
            if (vPos.x + selfWidth / 2 > manualWidth)
                vPos.x = manualWidth - selfWidth / 2;
        }
        else
        {
            if (vPos.x - selfWidth / 2 < -manualWidth)
                vPos.x = selfWidth / 2 - manualWidth;
        }

        transform.localPosition = vPos;
    }

    // 送花功能
    public void OnClickSendFlowerBtn()
    {
        if (SetRobotBtnClick((int)BtnClickIndex.SendFlower))
        {
            return;
        }

        if (IsInBlackNameState())
        {
            return;
        }

        // 在其他地图无法送花
        if (Utils.IsInOtherWorld(true))
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(EUISound.ECommon_FOCUS);
            return;
        }

        UIManager.ShowUI(UIInfo.FlowerPopUp, this.InitFlower, new object[] { n_PlayerName, n_PlayerId });
        UIManager.CloseUI(UIInfo.PlayerDetail);
    }



    void InitFlower(bool a, object[] vparm)
    {
        CEventManager.Instance.FireEvent<string, long, int>(EEventType.Event_FlowerUIOpen, n_PlayerName, n_PlayerGuid, (int)EItemType.FlowerItemId);
    }


    /// <summary>
    /// 添加好友等级不足的提示
    /// </summary>
    /// <returns></returns>
    bool CanClick()
    {
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= 125)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Plays the focus sound on every call, blacklisted or not. The result is true only when the
    /// target is blacklisted, after showing tip 2726.
    /// </summary>
    bool IsInBlackNameState()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(EUISound.ECommon_FOCUS);
        if (GameManager.gameManager.FriendManager.IsBlackList(n_PlayerGuid))
        {
            MessageTipManager.ShowTips(2726);
            return true;
        }
        return false;
    }


}
