/*
 * Drives a pop-up action menu for one team member: send a message, add or remove a friend, promote
 * to leader, view details, or remove from the team. A caller opens it with Show, which stores the
 * target's GUID and then positions the menu and decides which buttons appear. Each button handler
 * looks the member up again through TeamManager by that GUID and hides the menu before or after
 * acting. The change-position button is routed to a MyTeamUILogic component found on another
 * object.
 */
using UnityEngine;
using Shark;
using Games;
using Games.LogicObj;
using Games.GlobeDefine;

/// <summary>
/// Button references and click handlers are bound from fixed AttributeList positions in InitAttr,
/// so the prefab's list order must match.
/// </summary>
public class TeamButtonContral : ComponentBase
{
    GameObject SendMessageBtn = null;
    GameObject MakeFriendBtn = null;
    GameObject DeleteFriendBtn = null;
    GameObject BecomeLeaderBtn = null;
    GameObject ChangePosBtn = null;
    GameObject MemberLeaveBtn = null;
    GameObject LookPlayerBtn = null;
    UISprite Background = null;
    UIGrid List = null;
    MyTeamUILogic MyTeamLogic = null;
    /// <summary>
    /// The GUID of the member the menu is open for; -1 means no target, and OnShow hides the menu
    /// in that case.
    /// </summary>
    long m_PlayerGuid = -1;
    float OffsetX = 120f;

    TeamManager TeamManager
    {
        get { return GameManager.gameManager.TeamManager; }
    }

    Obj_MainPlayer vMainPlayer
    {
        get
        {
            return Singleton<ObjManager>.Instance.MainPlayer;
        }
    }

    public long PlayerGuid { get { return m_PlayerGuid; } }



    public override void Awake()
    {
        InitAttr();
        OnEnable();
    }

    void InitAttr()
    {
        AttributeList list = GetAttrList();
        SendMessageBtn = list.m_lstGameObj[0];
        MakeFriendBtn = list.m_lstGameObj[1];
        DeleteFriendBtn = list.m_lstGameObj[2];
        BecomeLeaderBtn = list.m_lstGameObj[3];
        ChangePosBtn = list.m_lstGameObj[4];
        LookPlayerBtn= list.m_lstGameObj[5];
        MemberLeaveBtn = list.m_lstGameObj[6];
        List = list.m_lstGameObj[7].GetComponent<UIGrid>();
        // The change-position handler belongs to this MyTeamUILogic component, so it must be
        // resolved before the button wiring below.
        MyTeamLogic= ComponentFactory.Inst.GetComponent<MyTeamUILogic>(list.m_lstGameObj[8],null);
        Background = list.m_lstSprite[0];

        list.m_lstUIButton[0].onClick.Add(new EventDelegate(OnSendMessageBtnClick));
        list.m_lstUIButton[1].onClick.Add(new EventDelegate(OnAddFriendBtnClick));
        list.m_lstUIButton[2].onClick.Add(new EventDelegate(OnDeleteFriendBtnClick));
        list.m_lstUIButton[3].onClick.Add(new EventDelegate(OnBecomeLeaderBtnClick));
        list.m_lstUIButton[4].onClick.Add(new EventDelegate(MyTeamLogic.OnChangePosBtnClick));
        list.m_lstUIButton[5].onClick.Add(new EventDelegate(OnLookOtherBtnClick));
        list.m_lstUIButton[6].onClick.Add(new EventDelegate(OnKickMemberBtnClick));
    }


    /// <summary>
    /// The GUID must be stored before OnShow, because OnShow uses it to pick which buttons to show.
    /// </summary>
    public void Show(Vector3 nPosition,long lUserGuid)
    {
        m_PlayerGuid = lUserGuid;
        OnShow(nPosition);
    }

    /// <summary>
    /// Unlike the other actions, the menu is closed only when a message is actually started; an
    /// offline member gets tip 2716 and the menu stays open.
    /// </summary>
    public void OnSendMessageBtnClick()
    {
        TeamMemberUnit member = TeamManager.GetMemberByGuid(m_PlayerGuid);
        if(member==null)
        {
            return;
        }

        if(!member.Online)
        {
            MessageTipManager.ShowTips(2716);
            return;
        }

        if (Utils.IsInOtherWorld(true))
        {
            return; 
        }
        GameManager.gameManager.FriendManager.SendMessage(m_PlayerGuid);
        gameObject.SetActive(false);
    }

    /// <summary>
    /// The menu closes first, so every early return still leaves it hidden.
    /// </summary>
    public void OnAddFriendBtnClick()
    {
        gameObject.SetActive(false);

        if(TeamManager==null)
        {
            return;
        }

        TeamMemberUnit member = TeamManager.GetMemberByGuid(m_PlayerGuid);
        if (member == null)
        {
            return;
        }

        if(Utils.IsInOtherWorld(true))
        {
            return;
        }

        GameManager.gameManager.FriendManager.PreAddOrDelFriend(member.Name, member.MenPai, member.Level, member.CharGuid, true,member.Sex);
    }

    public void OnDeleteFriendBtnClick()
    {
        gameObject.SetActive(false);

        if (TeamManager == null)
        {
            return;
        }

        TeamMemberUnit member = TeamManager.GetMemberByGuid(m_PlayerGuid);
        if (member == null)
        {
            return;
        }
        if (Utils.IsInOtherWorld(true))
        {
            return;
        }
        // Removing a friend is allowed only when the member is online; otherwise the same offline
        // tip is shown.
        if (member.Online)
        {
            GameManager.gameManager.FriendManager.PreAddOrDelFriend(member.Name, member.MenPai, member.Level, member.CharGuid, false,member.Sex);
        }
        else
        {
            MessageTipManager.ShowTips(2716);
        }
    }

    public void OnLookOtherBtnClick()
    {
        gameObject.SetActive(false);
        if (TeamManager == null)
        {
            return;
        }
        TeamMemberUnit vMember = TeamManager.GetMemberByGuid(m_PlayerGuid);
        if (vMember == null)
        {
            return;
        }

        if (vMember.Online)
        {
            // Sends a request for the member's details to the server, with GuildRequest set to
            // true.
            CG_CheckOtherPlayerInfo vNetPack = new CG_CheckOtherPlayerInfo();
            vNetPack.Guid = vMember.CharGuid;
            vNetPack.GuildRequest = true;
            NetworkSystem.Instance.SendMessage(vNetPack);
        }
        else
        {
            MessageTipManager.ShowTips(2716);
        }
    }

    /// <summary>
    /// Checks run in order: team manager, player, team membership, target found, target online,
    /// caller is leader, then the IsInTeamShip block with tip 1045. Only when all pass is the
    /// appointment requested.
    /// </summary>
    public void OnBecomeLeaderBtnClick()
    {
        gameObject.SetActive(false);

        if (TeamManager == null)
        {
            return;
        }
        if (vMainPlayer == null)
        {
            return;
        }
        if(!vMainPlayer.IsInTeam())
        {
            return;
        }
        TeamMemberUnit member = TeamManager.GetMemberByGuid(m_PlayerGuid);
        if(member==null)
        {
            return;
        }

        if(!member.Online)
        {
            MessageTipManager.ShowTips(2716);
            return;
        }

        if (!vMainPlayer.IsTeamLeader())
        {
            return;
        }

        if (vMainPlayer.IsInTeamShip())
        {
            MessageTipManager.ShowTips(1045);
            return;
        }

        TeamManager.RequestAppointLeader(m_PlayerGuid);

    }

    /// <summary>
    /// Uses RequestQuitTeam with the target's GUID to remove them; OnShow shows this button only to
    /// a leader.
    /// </summary>
    public void OnKickMemberBtnClick()
    {
        gameObject.SetActive(false);
        if (TeamManager == null)
        {
            return;
        }

        TeamManager.RequestQuitTeam(m_PlayerGuid);
    }


    void OnShow(Vector3 nPos)
    {
        gameObject.transform.localPosition = nPos;

        if (m_PlayerGuid == -1)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
        TeamMemberUnit member = TeamManager.GetMemberByGuid(m_PlayerGuid);

        // Messaging needs the local player at level 110 or above, or VIP 6 or above; for example,
        // level 90 with VIP 6 still qualifies.
        SendMessageBtn.SetActive(GameManager.gameManager.PlayerDataPool.AttrData.Level >= 110 || GameManager.gameManager.PlayerDataPool.VipLvl >= 6);

        bool bfriend = GameManager.gameManager.FriendManager.IsFriend(m_PlayerGuid);

        MakeFriendBtn.SetActive(!bfriend);
        DeleteFriendBtn.SetActive(bfriend);

        bool bLeader = vMainPlayer.IsTeamLeader();

        BecomeLeaderBtn.SetActive(bLeader);

        ChangePosBtn.SetActive(false);

        MemberLeaveBtn.SetActive(bLeader);
        LookPlayerBtn.SetActive(true);

        List.Reposition();
        // The background is sized to fit the grid after Reposition: rows times cell height plus 8.
        // For example, 4 rows at a cell height of 50 gives 208.
        Background.height = List.GetChildList().Count * (int)List.cellHeight + 8;
        Background.gameObject.SetActive(true);

        // For a robot member every social and leader button is hidden, so only the removal button
        // can remain, and only for a leader. With nothing left for a non-leader, the background is
        // hidden and its height set to 0.
        if (member.IsRobot)
        {
            SendMessageBtn.SetActive(false);
            MakeFriendBtn.SetActive(false);
            DeleteFriendBtn.SetActive(false);
            BecomeLeaderBtn.SetActive(false);
            ChangePosBtn.SetActive(false);
            LookPlayerBtn.SetActive(false);
            MemberLeaveBtn.SetActive(Singleton<ObjManager>.Instance.MainPlayer.IsTeamLeader());
            List.Reposition();
            if (Singleton<ObjManager>.Instance.MainPlayer.IsTeamLeader())
            {
                Background.gameObject.SetActive(true);
                Background.height = List.GetChildList().Count * (int)List.cellHeight + 8;
            }
            else
            {
                Background.gameObject.SetActive(false);
                Background.height = 0;
            }
        }
    }

}
