using System.Collections;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.LogicObj;
using Shark;
using UnityEngine;

//  队伍管理
#region
public class TeamManager
{
    private bool m_bAutoRefuseGotoCopyScene = false;

    public bool AutoRefuseGotoCopyScene
    {
        get { return m_bAutoRefuseGotoCopyScene; }
        set { m_bAutoRefuseGotoCopyScene = value; }
    }

    public int TeamId
    {
        get { return m_TeamContainer.m_nTeamId; }
    }

    public long GuidTeamLeader
    {
        get { return m_TeamContainer.GuidTeamLeader; }
    }

    public List<TeamMemberInfo> LstApplicant
    {
        get { return m_lstApplicant; }
    }

    public List<TeamMemberInfo> LstNewApplicant
    {
        get { return m_lstNewApplicant; }
    }

    public int AutoMatchTargetId
    {
        set { m_nAutoMatchTargetId = value; }
        get { return m_nAutoMatchTargetId; }
    }

    public int MinLimit
    {
        set { m_nMinLimit = value; }
        get { return m_nMinLimit; }
    }

    public int MaxLimit
    {
        set { m_nMaxLimit = value; }
        get { return m_nMaxLimit; }
    }

    public bool AutoMatch
    {
        set { m_bAutoMatch = value; }
        get { return m_bAutoMatch; }
    }

    //  玩家手动查看时，只显示该玩家手动默认的队伍匹配项
    public int UserAutoMatchTargetId
    {
        set { m_nUserAutoMatchTargetId = value; }
        get { return m_nUserAutoMatchTargetId; }
    }

    public int MemberCount
    {
        get { return m_TeamContainer.GetMemberCount(); }
    }

    public int MemberCountIncludeRobot
    {
        get { return m_TeamContainer.GetMemberCountIncludeRobot(); }
    }

    public int TeamShipId
    {
        get { return m_nTeamShipId; }
        set { m_nTeamShipId = value; }
    }

    public bool InTeamShip
    {
        get { return m_bInTeamShip; }
        set { m_bInTeamShip = value; }
    }

    public bool IsNeedRobotTeamMember
    {
        get { return m_IsNeedRobotTeamMember; }
        set { m_IsNeedRobotTeamMember = value; }
    }

    public int AddExpRate
    {
        set { m_nAddExpRate = value; }
        get { return m_nAddExpRate; }
    }

    public enum TeamMessageType
    {
        Invite = 1,         //  邀请加入组队
        BecomeLeader = 2,   //  提升成为队长
        TeamShip = 3,       //  组队飞艇
        Count = 4,          //  消息数量
    }

    private TeamContainer m_TeamContainer = new TeamContainer();

    private List<TeamMemberInfo> m_lstApplicant = new List<TeamMemberInfo>(); //  已经加载过的
    private List<TeamMemberInfo> m_lstNewApplicant = new List<TeamMemberInfo>(); //  新增的

    private int m_nAutoMatchTargetId = -1; // 自动匹配目标ID
    private int m_nMinLimit = 0; // 最小等级限制
    private int m_nMaxLimit = 0; // 最大等级限制
    private bool m_bAutoMatch = false; //  是否是自动匹配

    private int m_nUserAutoMatchTargetId = -1; // 玩家里的自动匹配目标ID 

    private const int cType_InviteJoinTeam = 1; //  邀请加入组队
    private const int cType_BecomeTeamLeader = 2; //  提升成为队长
    private const int cType_JoinTeamShip = 3; //  组队飞艇
    private const int cType_Count = 4; //  消息数量

    private const long cApplicantValidTime = 300000L; //  申请有效时间（毫秒）

    public int m_nTeamShipId = -1; //  队伍Id
    private bool m_bInTeamShip = false;
    private int m_nAddExpRate = 0;

    private int m_Type = 0;
    private int m_nRequestCopySceneIdOnLeaveTeam = -1;
    private int m_nWorldBossId = -1;
    private bool m_IsNeedRobotTeamMember = false;
    private int m_TeamPlatformId = -1;

    Coroutine robotCoroutine;
    
    #region 方法函数部分

    #region public

    //  constructor
    public TeamManager()
    {
        IsNeedRobotTeamMember = PlayerPreferenceData.IsNeedRobotTeamember;
        CleanUp();
    }

    public bool IsTeamFull()
    {
        if (m_TeamContainer.MemberCount < 3)
        {
            return false;
        }

        return true;
    }

    public bool CheckTeamAlreadyHaveRobot(int id)
    {
        return  m_TeamContainer.CheckTeamIsContainRobot(id);
    }

    //  功能：玩家加入队伍
    public void OnJoinTeam(int nTeamId, long nLeaderGuid, List<TeamMemberInfo> lstMember)
    {
        m_TeamContainer.OnJoinTeam(nTeamId, nLeaderGuid, lstMember);
        Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
        if (player != null)
        {
            player.m_nTeamId = nTeamId;
            player.OnJoinOrQuitTeam();
            player.UpdatePlayerTeamInfo(true);
        }
    }

    //  功能：新成员添加到队伍
    public int OnNewMemberAdd(TeamMemberInfo vInfo)
    {
        RemoveApplicantList(vInfo.UserGuid); // 先清除
        return m_TeamContainer.OnNewMemberAdd(vInfo);
    }

    //  功能：队伍成员离队
    public void OnUserLeaveTeam(long lUserGuid, List<long> lstMember)
    {
        Obj_MainPlayer vMainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (vMainPlayer != null && lUserGuid == vMainPlayer.GUID)
        {
            OnTeamDismiss();
        }
        else
        {
            m_TeamContainer.OnUserLeaveTeam(lUserGuid, lstMember);

            if (m_nRequestCopySceneIdOnLeaveTeam > 0)
            {
                if (m_nRequestCopySceneIdOnLeaveTeam == (int)EInstanceType.WorldBoss)
                {
                    GameManager.gameManager.PlayerDataPool.WorldBossData.RequestGotoWorldBoss(m_nWorldBossId);
                }
                else
                {
                    RequestEnterCopyScene(m_nRequestCopySceneIdOnLeaveTeam);
                }
                m_nRequestCopySceneIdOnLeaveTeam = -1;
                m_nWorldBossId = -1;
            }
        }
    }

    public void OnTeamDismiss()
    {
        CleanUp();

        Obj_MainPlayer vMainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        CEventManager.Instance.FireEvent(EEventType.Event_HideAllMiniMapTeamerPoints, null);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateChatTeam);
        vMainPlayer.m_nTeamId = -1;
        vMainPlayer.OnJoinOrQuitTeam();
        vMainPlayer.LeaveTeamFollow();

        if (m_nRequestCopySceneIdOnLeaveTeam > 0)
        {
            if (m_nRequestCopySceneIdOnLeaveTeam == (int)EInstanceType.WorldBoss)
            {
                GameManager.gameManager.PlayerDataPool.WorldBossData.RequestGotoWorldBoss(m_nWorldBossId);
            }
            else
            {
                RequestEnterCopyScene(m_nRequestCopySceneIdOnLeaveTeam);
            }
            m_nRequestCopySceneIdOnLeaveTeam = -1;
            m_nWorldBossId = -1;
        }
    }

    //  功能：增加申请列表 
    public void AddApplicant(List<TeamMemberInfo> lstApplicant)
    {
        for (int i = lstApplicant.Count - 1; i >= 0; --i)
        {
            if (RenewApplicant(lstApplicant[i]))
            {
                lstApplicant.RemoveAt(i);                 
            }
        }

        m_lstNewApplicant.AddRange(lstApplicant);
    }

    //  功能：队长更换
    public void ChangeLeader(long lNewLeaderGuid, List<long> lstMembers)
    {
        m_TeamContainer.OnLeaderChange(lNewLeaderGuid, lstMembers);
        CleanUpApplicant();

        Obj_MainPlayer vMainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (vMainPlayer != null)
        {
            vMainPlayer.LeaveTeamFollow();
        }
    }

    //  功能：队伍成员位置变更
    public void MemberPosChange(long lUserGuid, int nPos)
    {
        m_TeamContainer.MenberPosChange(lUserGuid, nPos);
    }

    //  功能：检测申请表中 申请超时
    public void CheckApplicantTimeOut()
    {
        for (int i = m_lstApplicant.Count - 1; i >= 0; --i)
        {
            if (ServerTimeHelper.CurServerTime - m_lstApplicant[i].RequestTime > cApplicantValidTime)
            {
                m_lstApplicant.RemoveAt(i);
            }
        }
    }

    public bool IsApplicantTimeOut(int nIndex)
    {
        if (nIndex < 0 || nIndex >= m_lstApplicant.Count)
        {
            return false;
        }

        if (ServerTimeHelper.CurServerTime - m_lstApplicant[nIndex].RequestTime > cApplicantValidTime)
        {
            return true;
        }

        return false;
    }

    private bool RenewApplicant(TeamMemberInfo vApplicant)
    {
        for (int i = 0; i < m_lstNewApplicant.Count; ++i)
        {
            if (m_lstNewApplicant[i].UserGuid == vApplicant.UserGuid)
            {
                m_lstNewApplicant[i] = vApplicant;
                return true;
            }
        }

        for (int i = 0; i < m_lstApplicant.Count; ++i )
        {
            if( m_lstApplicant[i].UserGuid == vApplicant.UserGuid )
            {
                m_lstApplicant[i] = vApplicant;
                return true;
            }
        }

        return false;
    }

    public void UpdateApplicantList()
    {
        m_lstApplicant.AddRange(m_lstNewApplicant);
        m_lstNewApplicant.Clear();

        CheckApplicantTimeOut();
        SortApplicantList();
    }

    public void SortApplicantList()
    {
        for (int i = 0; i < m_lstApplicant.Count; ++i )
        {
            for( int j=i+1;j<m_lstApplicant.Count; ++j )
            {
                if( BiggerThan( m_lstApplicant[j], m_lstApplicant[i] ))
                {
                    TeamMemberInfo vInfo = m_lstApplicant[j];
                    m_lstApplicant[j] = m_lstApplicant[i];
                    m_lstApplicant[i] = vInfo;
                }
            }
        }
    }

    public void RemoveApplicantList(int nIndex)
    {
        if (nIndex < 0 || nIndex >= m_lstApplicant.Count)
            return;

        m_lstApplicant.RemoveAt(nIndex);
    }

    public void RemoveApplicantList(long lUserGuid)
    {
        for (int i = 0; i < m_lstApplicant.Count; ++i )
        {
            if( m_lstApplicant[i].UserGuid == lUserGuid )
            {
                m_lstApplicant.RemoveAt(i);
                break;
            }
        }

        for( int i=0; i<m_lstNewApplicant.Count; ++i)
        {
            if( m_lstNewApplicant[i].UserGuid == lUserGuid )
            {
                m_lstNewApplicant.RemoveAt(i);
                break;
            }
        }
    }

    public long GetApplicantUserGuid(int nIndex)
    {
        if (nIndex < 0 || nIndex >= m_lstApplicant.Count)
            return -1;

        return m_lstApplicant[nIndex].UserGuid;
    }

    public int GetApplicantModelId(TeamMemberInfo vInfo)
    {
        int nModelId = -1;
        if( vInfo.ModelIdSpecified )
        {
            nModelId = vInfo.ModelId;
        }

        return nModelId;
    }

    public void CleanUpTeamShip()
    {
        m_nTeamShipId = -1;
        m_bInTeamShip = false;
        m_TeamContainer.CleanUpTeamShip();
    }

    public void CleanUp()
    {
        m_TeamContainer.CleanUp();
        CleanUpApplicant();

        m_nAutoMatchTargetId = -1;
        m_nMinLimit = 0;
        m_nMaxLimit = 0;
        m_bAutoMatch = false;
        m_nUserAutoMatchTargetId = -1;

        m_nTeamShipId = -1;
        m_bInTeamShip = false;
    }

    public void CleanUpApplicant()
    {
        m_lstApplicant.Clear();
        m_lstNewApplicant.Clear();
    }

    public void CleanUpNotMatchApplicant(List<long> list)
    {
        for (int i = 0; i < list.Count; ++i)
        {
            bool bFind = false;

            for (int j = 0; j < m_lstApplicant.Count; ++j)
            {
                if (m_lstApplicant[j].UserGuid == list[i])
                {
                    m_lstApplicant.RemoveAt(j);
                    bFind = true;
                    break;
                }
            }

            if (!bFind)
            {
                for (int j = 0; j < m_lstNewApplicant.Count; ++j)
                {
                    if (m_lstNewApplicant[j].UserGuid == list[i])
                    {
                        m_lstNewApplicant.RemoveAt(j);
                        break;
                    }
                }
            }
        }
    }

    public void CleanUpTeamMemberAcceptGoToCopyScene()
    {
        m_TeamContainer.CleanAcceptGoToCopyScene();
    }

    public void SetMemberAcceptGoToCopyScene(long lUserGuid, bool bAccept)
    {
        TeamMemberUnit vTeamMember = GetMemberByGuid(lUserGuid);
        if (vTeamMember != null)
        {
            vTeamMember.AcceptGoToCopyScene = bAccept;
        }
    }

    public bool HaveMember(int nIndex)
    {
        TeamMemberUnit vTeamMember = GetMemberByIndex(nIndex);
        if (vTeamMember != null)
        {
            if( vTeamMember.CharGuid != -1 )
            {
                return true;
            }
        }
        return false;
    }

    //  0 1 2 idx
    public TeamMemberUnit GetMemberByIndex(int nIndex)
    {
        return m_TeamContainer.GetMemberByIndex(nIndex);
    }

    public TeamMemberUnit GetMemberByGuid(long nGuid)
    {
        return m_TeamContainer.GetMemberByGuid(nGuid);
    }

    public int GetMemberPosition(long nGuid)
    {
        return m_TeamContainer.GetMemberPosition(nGuid);
    }

    public long GetMemberGuidByName(string strName)
    {
        return m_TeamContainer.GetMemberGuidByName(strName);
    }

    public bool BiggerThan( TeamMemberInfo lInfo, TeamMemberInfo rInfo )
    {
        if( (lInfo.CombatPower + lInfo.FriendPoint) > ( rInfo.CombatPower + rInfo.FriendPoint ) )
        {
            return true;
        }

        return false;
    }

    public static int GetModelId( TeamMemberUnit vUnit )
    {
        int nModelId = -1;
        if( vUnit == null )
            return nModelId;

        if( vUnit.CharGuid == -1 )
            return nModelId;

        nModelId = vUnit.ModelId;  
        return nModelId;
    }

    //  发送：请求队伍管理器小队
    public void RequestBuildTeam(int nTargetId = -1)
    {
        var pMsg = new CG_BuildTeam_Ask();
        if( nTargetId >= 0 )
        {
            pMsg.TargetId = nTargetId;
        }
        NetworkSystem.Instance.SendMessage(pMsg);
    }

    public void RequestJoinTeam(long lUserGuid)
    {
        var pMsg = new CG_RequestJoinTeam_Ask();
        pMsg.UserGuid = lUserGuid;
        NetworkSystem.Instance.SendMessage(pMsg);
    }

    public void RequestJoinTeamByGuid(object lGuid)
    {
        long lData = (long)lGuid;

        var pMsg = new CG_RequestJoinTeam_Ask();
        pMsg.UserGuid = lData;
        NetworkSystem.Instance.SendMessage(pMsg);
    }

    public void RequestJoinTeam(int nTeamId)
    {
        var pMsg = new CG_RequestJoinTeam_Ask();
        pMsg.TeamId = nTeamId;
        NetworkSystem.Instance.SendMessage(pMsg);
    }

    public void RequestJoinTeamByTeamId(object nId)
    {
        int nData = (int)nId;

        var pMsg = new CG_RequestJoinTeam_Ask();
        pMsg.TeamId = nData;
        NetworkSystem.Instance.SendMessage(pMsg);
    }

    public void ReturnRequestJoin(long lUserGuid, bool bIsRefuse = false)
    {
        var pMsg = new CG_RequestJoinTeam_Ret();
        pMsg.UserGuid = lUserGuid;
        if (bIsRefuse)
        {
            pMsg.IsRefuse = true;
        }
        NetworkSystem.Instance.SendMessage(pMsg);
    }

    public void RequestQuitTeam(long lUserGuid)
    {
        var pMsg = new CG_QuitTeam_Ask();
        pMsg.UserGuid = lUserGuid;
        NetworkSystem.Instance.SendMessage(pMsg);
    }

    public void RequestQuitTeam(object param)
    {
        Obj_MainPlayer vMainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (vMainPlayer != null)
        {
            var pMsg = new CG_QuitTeam_Ask();
            pMsg.UserGuid = vMainPlayer.GUID;
            NetworkSystem.Instance.SendMessage(pMsg);
        }

        m_nRequestCopySceneIdOnLeaveTeam = (int)param;
    }

    public void RequestQuitTeamGoToPersonBoss(object param)
    {
        Obj_MainPlayer vMainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (vMainPlayer != null)
        {
            var pMsg = new CG_QuitTeam_Ask();
            pMsg.UserGuid = vMainPlayer.GUID;
            NetworkSystem.Instance.SendMessage(pMsg);
        }

        m_nRequestCopySceneIdOnLeaveTeam = (int)EInstanceType.WorldBoss;
        m_nWorldBossId = (int)param;
    }

    public void RequestDismissTeam()
    {
        var pMsg = new CG_DismissTeam_Ask();
        NetworkSystem.Instance.SendMessage(pMsg);
    }

    public void RequestInvitePlayer( long lUserGuid, string strName, int nTargetId = -1 )
    {
        var pMsg = new CG_InviteJoinTeam_Ask();
        pMsg.InviteeGuid = lUserGuid;
        pMsg.InviteeName = strName;
        pMsg.InviteeTargetid = nTargetId;
        NetworkSystem.Instance.SendMessage(pMsg);
    }

    //  功能：回复组队邀请
    public void ReturnInvite(int nTeamId, bool bAgree, long lSendedGuid)
    {
        var pMsg = new CG_InviteJoinTeam_Ret();
        pMsg.TeamId = nTeamId;
        pMsg.SenderGuid = lSendedGuid;
        pMsg.InviteResult = bAgree;
        NetworkSystem.Instance.SendMessage(pMsg);

        m_Type = BitOperator.SetBitFlag(m_Type, cType_InviteJoinTeam, false);
    }

    public void ReturnAcceptInvite(object param)
    {
        GC_TeamInvite pMessage = param as GC_TeamInvite;
        if (pMessage == null)
        {
            return;
        }

        if (pMessage.SenderGuidSpecified)
        {
            RequestInvitePlayer(pMessage.UserGuid, pMessage.UserName);
            m_Type = BitOperator.SetBitFlag(m_Type, cType_InviteJoinTeam, false);
        }
        else
        {
            ReturnInvite(pMessage.TeamId, true, -1);
        }
    }

    public void ReturnRefuseInvite(object param)
    {
        var pMessage = param as GC_TeamInvite;
        if (pMessage == null)
        {
            return;
        }

        long lGuid = -1;

        if (pMessage.SenderGuidSpecified)
        {
            lGuid = pMessage.SenderGuid;
        }
        else
        {
            lGuid = pMessage.UserGuid;
        }

        ReturnInvite(pMessage.TeamId, false, lGuid);
    }

    public bool IsTeamMemberInSameScene(int nIndex)
    {
        TeamMemberUnit vMemberUnit = GetMemberByGuid(Singleton<ObjManager>.Instance.MainPlayer.GUID);
        if (vMemberUnit != null)
        {
            TeamMemberUnit vMember = GetMemberByIndex(nIndex);
            if (vMember != null)
            {
                if (vMember.CharGuid < 0)
                    return false;

                if(  vMember.IsRobot )
                {
                    return true;
                }

                if (vMember.SceneClassId == vMemberUnit.SceneClassId &&
                    vMember.SceneInstId == vMemberUnit.SceneInstId &&
                    vMember.Online)
                {
                    return true;
                }
            }
        }

        return false;
    }

    public bool IsTeamMemberInSameScene(long lGuid)
    {
        TeamMemberUnit vMemberUnit = GetMemberByGuid(Singleton<ObjManager>.Instance.MainPlayer.GUID);
        if (vMemberUnit != null)
        {
            TeamMemberUnit vMember = GetMemberByGuid(lGuid);
            if (vMember != null)
            {
                if (vMember.CharGuid < 0)
                    return false;
                
                if (vMember.SceneClassId == vMemberUnit.SceneClassId &&
                    vMember.SceneInstId == vMemberUnit.SceneInstId &&
                    vMember.Online)
                {
                    return true;
                }
            }
        }

        return false;
    }

    public bool IsTeamMemberInSameScene(TeamMemberUnit vMember)
    {
        TeamMemberUnit vMemberUnit = GetMemberByGuid(Singleton<ObjManager>.Instance.MainPlayer.GUID);
        if (vMemberUnit != null && vMember != null)
        {
            
            if (vMember.CharGuid < 0)
                return false;

            if (vMember.IsRobot)
            {
                return true;
            }

            if (vMember.SceneClassId == vMemberUnit.SceneClassId &&
                vMember.SceneInstId == vMemberUnit.SceneInstId &&
                vMember.Online)
            {
                return true;
            }
        }

        return false;
    }

    public int GetTeamMemberSameSceneCount()
    {
        int nCount = 0;

        for (int i = 0; i < 3; ++i)
        {
            TeamMemberUnit vMember = GetMemberByIndex(i);
            if (vMember == null)
                continue;

            if (vMember.CharGuid < 0)
                continue;
            if (vMember.IsRobot)
                continue;
            if (vMember.CharGuid == Singleton<ObjManager>.Instance.MainPlayer.GUID)
                continue;

            if (IsTeamMemberInSameScene(i))
            {
                ++nCount;
            }
        }
        return nCount;
    }

    public void ShowInviteBoard(GC_TeamInvite vMsg)
    {
        string strShow = null;

        if (vMsg.SenderGuidSpecified)
        {
            string tmpUserName = "";
            TeamMemberUnit leader = GetMemberByGuid(vMsg.SenderGuid);
            if (leader != null)
            {
                tmpUserName = leader.Name;
            }
            strShow = StrDictionary.GetClientDictionaryString(1010, tmpUserName, vMsg.UserName);
        }
        else
        {
            Tab_CopySceneLimit copyLimitData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(System.Convert.ToInt32(vMsg.UserName));
            if (copyLimitData != null)
            {
                strShow = StrDictionary.GetClientDictionaryString(41011, copyLimitData.Name);
            }
        }

        MessageBoxLogic.OpenOKCancelBox(strShow, null, ReturnAcceptInvite, ReturnRefuseInvite,  vMsg,  vMsg,
            NGUIText.Alignment.Center, 30, -1,
            StrDictionary.GetClientDictionaryString(1672012), StrDictionary.GetClientDictionaryString(1672013));

       m_Type = BitOperator.SetBitFlag(m_Type, cType_InviteJoinTeam, true);
    }

    //  发送：请求队伍更换队长
    public void RequestAppointLeader(long lNewLeaderGuid)
    {
        var pMsg = new CG_AppointLeader_Ask();
        pMsg.NewLeaderGuid = lNewLeaderGuid;
        NetworkSystem.Instance.SendMessage(pMsg);
    }

    //  发送：请求队伍成员换位置
    public void RequestChangeMemberPos(long lUserGuid, int nPos)
    {
        var pMsg = new CG_ChangeMemberPosition_Ask();
        pMsg.UserGuid = lUserGuid;
        pMsg.Position = nPos;
        NetworkSystem.Instance.SendMessage(pMsg);
    }

    //  发送：成员申请成为队长
    public void RequestBecomeLeader()
    {
        Obj_MainPlayer vMainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (vMainPlayer != null)
        {
            ChatTool.AddTeamInfoChat(1079, vMainPlayer.BaseAttr.RoleName, vMainPlayer.GUID);
        }

        var pMsg = new CG_RequestBecomeLeader_Ask();
        NetworkSystem.Instance.SendMessage(pMsg);
    }

    //  发送：请求队长更换队伍目标目标
    //  TargetId = -1无变化,-2为取消选定任务目标
    public void RequestChangeTeamTarget(int nTargetId, int nMinLimit, int nMaxLimit, bool bAutoMatch)
    {
        var pMsg = new CG_ChangeTeamTarget_Ask();
        
        if( nTargetId != m_nAutoMatchTargetId )
        {
            pMsg.TargetId = nTargetId;
        }

        if (nMinLimit != m_nMinLimit)
        {
            pMsg.MinLimit = nMinLimit;
        }

        if (nMaxLimit != m_nMaxLimit)
        {
            pMsg.MaxLimit = nMaxLimit;
        }

        if( bAutoMatch != m_bAutoMatch )
        {
            pMsg.AutoMatch = bAutoMatch;
        }
        
        NetworkSystem.Instance.SendMessage(pMsg);
    }


    public void RequestUserAutoMatch(int nTargetId)
    {
        var pMsg = new CG_UserAutoMatch();
        pMsg.TargetId = nTargetId;
        NetworkSystem.Instance.SendMessage(pMsg);
    }

    public void ReturnBecomeLeader(long lUserGuid, bool bResult)
    {
        if (lUserGuid == GuidTeamLeader)
        {
            MessageTipManager.ShowTips(1084);
            return;
        }

        var pMsg = new CG_RequestBecomeLeader_Ret();
        pMsg.UserGuid = lUserGuid;
        pMsg.Result = bResult;
        NetworkSystem.Instance.SendMessage(pMsg);
        m_Type = BitOperator.SetBitFlag(m_Type, cType_BecomeTeamLeader, false);
    }

    //  发送：请求Machine Reply，队员们是否都处于同一个场景中
    public void RequestSameSceneUserList()
    {
        var pMsg = new CG_RequestSameSceneUserInfo();
        NetworkSystem.Instance.SendMessage(pMsg);
    }

    public void ReturnGoToCopyScene(bool bAgree)
    {
        var pMsg = new CG_ReturnGoToCopyScene();
        pMsg.Result = bAgree;
        NetworkSystem.Instance.SendMessage(pMsg);

        AutoRefuseGotoCopyScene = false;
    }

    public void ReturnAcceptBecomeLeader(object param)
    {
        GC_UserBecomeLeader pMessage = param as GC_UserBecomeLeader;
        if (pMessage == null)
        {
            return;
        }

        ReturnBecomeLeader(pMessage.UserGuid, true);
    }

    public void ReturnRefuseBecomeLeader(object param)
    {
        GC_UserBecomeLeader pMessage = param as GC_UserBecomeLeader;
        if (pMessage == null)
        {
            return;
        }

        ReturnBecomeLeader(pMessage.UserGuid, false);
    }

    public void ShowBecomeLeaderBoard(GC_UserBecomeLeader vMsg)
    {
        string strShow = null;

        string strName = "";
        TeamMemberUnit vMember = GetMemberByGuid(vMsg.UserGuid);
        if (vMember != null)
        {
            strName = vMember.Name;
        }

        strShow = StrDictionary.GetClientDictionaryString(1024, strName);
        MessageBoxLogic.OpenOKCancelBox(strShow, null, ReturnAcceptBecomeLeader, ReturnRefuseBecomeLeader, vMsg, vMsg,
            NGUIText.Alignment.Center, 30, -1,
            StrDictionary.GetClientDictionaryString(1672012), StrDictionary.GetClientDictionaryString(1672013));
        
        m_Type = BitOperator.SetBitFlag(m_Type, cType_BecomeTeamLeader, true);
    }

    //  发送：请求TeamListPanel数据
    public void RequestTeamInfoList(int nTargetId)
    {
        var pMsg = new CG_RequestTeamPlatformData_Ask();
        pMsg.TargetId = nTargetId;
        NetworkSystem.Instance.SendMessage(pMsg);
    }

    public void RequestPlatformCountInfo(int nTargetId)
    {
        var pMsg = new CG_RequestTeamCountInfo_Ask();
        pMsg.TargetId = nTargetId;
        NetworkSystem.Instance.SendMessage(pMsg);
    }

    //  发送：队伍请求进入副本
    public void RequestEnterCopyScene(int nCopySceneId)
    {
        var pMsg = new CG_RequestGoToCopyScene();
        pMsg.CopySceneId = nCopySceneId;
        NetworkSystem.Instance.SendMessage(pMsg);
    }

    //  发送：队员敦促队长
    public void RequestUrgeTeamLeader()
    {
        var pMsg = new CG_UrgeTeamLeader();
        NetworkSystem.Instance.SendMessage(pMsg);
    }

    //  发送：单人副本请求
    public void RequestSingleEnterCopyScene(object obj)
    {
        var pMsg = new CG_RequestGoToCopyScene();
        pMsg.CopySceneId = (int)obj;
        pMsg.Accept = true;
        NetworkSystem.Instance.SendMessage(pMsg);
    }

    public void RequestJoinTeamShip(object param)
    {
        if (m_nTeamShipId < 0)
        {
            MessageTipManager.ShowTips(1062);
            return;
        }

        GC_AskBoardTeamShip pMsgData = param as GC_AskBoardTeamShip;
        if (pMsgData == null)
        {
            return;
        }

        var pMsg = new CG_BoardTeamShip_Ask();
        pMsg.Result = true;
        NetworkSystem.Instance.SendMessage(pMsg);
    }

    public void RequestRefuseJoinTeamShip(object param)
    {
        GC_AskBoardTeamShip pMsgData = param as GC_AskBoardTeamShip;
        if (pMsgData == null)
        {
            return;
        }

        var pMsg = new CG_BoardTeamShip_Ask();
        pMsg.Result = false;
        NetworkSystem.Instance.SendMessage(pMsg);

        m_Type = BitOperator.SetBitFlag(m_Type, cType_JoinTeamShip, false);
    }

    public void ShowJoinTeamShip(GC_AskBoardTeamShip vMsg)
    {
        if(PlayerPreferenceData.AutoAcceptTeamShip)
        {
            RequestJoinTeamShip(vMsg);
            return;
        }

        if( vMsg.IsAutoAcceptSpecified)
        {
            if(vMsg.IsAutoAccept)
            {
                RequestJoinTeamShip(vMsg);
                return;
            }     
        }

        m_Type = BitOperator.SetBitFlag(m_Type, cType_JoinTeamShip, true);
        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(1039), null, RequestJoinTeamShip, RequestRefuseJoinTeamShip, vMsg, vMsg,
            NGUIText.Alignment.Center, 30, -1,
            StrDictionary.GetClientDictionaryString(1672012), StrDictionary.GetClientDictionaryString(1672013));

    }

    public void CheckTeamMessageType(TeamMessageType vType)
    {
        if ( !BitOperator.GetBitFlag(m_Type, (int)vType) )
            return;

        m_Type = BitOperator.SetBitFlag(m_Type, (int)vType, false);
        UIManager.CloseUI(UIInfo.TeamInviteEntryWindow);
    }

    public void RequestTeamFollow()
    {
        CG_TeamFollow_Ask pMsg = new CG_TeamFollow_Ask();
        NetworkSystem.Instance.SendMessage(pMsg);
    }

    public void CheckTeamMessageTypeAll()
    {
        for (int i = 0; i < cType_Count; ++i )
        {
            CheckTeamMessageType((TeamMessageType)i);
        }
    }

    public void CheckNeedRobatMember(int waitTime = -1)
    {
        if (robotCoroutine != null)
            StartCoroutineManager.inst.StopCor(robotCoroutine);

        var data = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(this.AutoMatchTargetId);
        if (data == null)
            return;

        if (data.WaitingTime == -1)
            return;

        if (this.MemberCountIncludeRobot == 3)
            return;

        if (!Singleton<ObjManager>.Instance.MainPlayer.IsTeamLeader())
            return;

        robotCoroutine = StartCoroutineManager.inst.ProcessFun(CheckTeamIsFull(AutoMatchTargetId, waitTime));
        
    }

    IEnumerator CheckTeamIsFull(int targetId,int waitTime = -1)
    {
        var data = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(targetId);
        if (waitTime == -1)
           yield return new WaitForSeconds(data.WaitingTime);
        else {
          yield return new WaitForSeconds(waitTime);
        }

        if (data.WaitingTime == -1)
            yield break;
        if (this.MemberCount == 3)
            yield break;
        if (!Singleton<ObjManager>.Instance.MainPlayer.IsTeamLeader())
            yield break;
        if (!this.AutoMatch)
            yield break;
        if (!IsNeedRobotTeamMember)
            yield break;
        if (this.MemberCountIncludeRobot == 3)
            yield break;
        if (Singleton<ObjManager>.Instance.MainPlayer == null)
            yield break;
        if (DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene).Type == (int)ESceneType.Copy)
            yield break;
        if (UIManager.GetUIByUIInfo(UIInfo.TeamPartnerWindow) != null)
            yield break;
        if (UIManager.GetUIByUIInfo(UIInfo.TeamSetOnFormWindow) != null)
            yield break;
        UIManager.ShowUI(UIInfo.TeamPartnerWindow, (sync, param) => { CEventManager.Instance.FireEvent<int>(EEventType.Event_SetRobotMemberData, AutoMatchTargetId); });
    }


    public static bool CanAddTargetList(int nTargetId)
    {
        PlayerData vDataPool = GameManager.gameManager.PlayerDataPool;
        Tab_TeamPlatform vTeamPlatformData = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(nTargetId);
        if (vTeamPlatformData != null && ((vTeamPlatformData.ClassID == 0 && vTeamPlatformData.ContainChild == false) || vTeamPlatformData.ClassID != 0))
        {
            int nPlayerLevel = vDataPool.MainPlayerBaseAttr.Level;
            if (nPlayerLevel < vTeamPlatformData.MinLevelLimit || (vTeamPlatformData.MaxLevelLimit >= 0 && nPlayerLevel > vTeamPlatformData.MaxLevelLimit))
            {
                return false;
            }
            int nPlayerChangeLevel = vDataPool.MainPlayerBaseAttr.ChangeJobLevel;
            if (vTeamPlatformData.ChangeJobLimit != -1 && nPlayerChangeLevel < vTeamPlatformData.ChangeJobLimit)
            {
                return false;
            }
        }
        if(!IsCanOpen(vTeamPlatformData))
        {
            return false;
        }
        return true;
    }

    public static bool IsCanOpen(Tab_TeamPlatform vData)
    {
        if(vData == null)
        {
            return true;
        }

        if(vData.OpenType < 0)
        {
            return true;
        }

        bool bInOpenTime = true;
        if(vData.ID == (int)EInstanceType.Bullfight)
        {
            bInOpenTime = ActivityUtils.IsActivityTime((int)EActivityType.BullFight);
        }
        else
        {
            ETriggerType vType = (ETriggerType)vData.OpenType;
            for (int i = 0; i < vData.OpenTimeList.Count; i++)
            {
                if (vData.OpenTimeList[i] < 0)
                {
                    continue;
                }

                if( i >= vData.EndTimeList.Count)
                {
                    break;
                }

                bInOpenTime = TimeCheckHelp.IsInOpenTime(vType, vData.OpenTimeList[i], vData.EndTimeList[i]);
                if (bInOpenTime)
                {
                    break;
                }
            }
        }
        return bInOpenTime;
    }

    public void SetTeamPlatformId(int id) {
        m_TeamPlatformId = id;
    }

    public int GetTeamPlatformId() {
        return m_TeamPlatformId;
    }

    public void ClearTeamPlatfromId()
    {
        m_TeamPlatformId = -1;
    }

    #endregion
    #endregion 
}
#endregion
