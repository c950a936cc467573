/*
 * Applies a join-team message. If the player is already in a team ship, old team state is torn
 * down first. The match settings and members are then copied into TeamManager. Afterwards auto
 * match is turned off for large enough teams, join tips are shown only when MoveSpeed is absent,
 * the team UI opens if it is closed, and an SDK event is reported.
 */
using LitJson;
using System.Security.Cryptography;
using UnityEngine;
using Shark;
using Games.LogicObj;
class GC_JoinTeamHandler
{
	public static void Execute(object msg)
	{
        Shark.GC_JoinTeam vMsg = msg as Shark.GC_JoinTeam;
        if (vMsg == null)
            return;
        TeamManager team = GameManager.gameManager.TeamManager;
        if (team == null)
            return;

        Obj_MainPlayer pMainPlayer = ObjManager.Instance.MainPlayer;
        // In a team ship the old team state is reset before new data is applied; a mounted leader
        // also dismounts, and the camera distance is set with -1.
        if (pMainPlayer.IsInTeamShip())
        {
            if (pMainPlayer.IsTeamLeader())
            {
                if (pMainPlayer.IsOnMount())
                {
                    pMainPlayer.UnMount();
                    CameraLogic.Instance.SetCameraDistance(-1);
                }
            }
            pMainPlayer.ClearBind();
            team.CleanUp();
            // 设置移动速度
            if (vMsg.MoveSpeedSpecified)
            {
                pMainPlayer.OnMoveSpeedChange(vMsg.MoveSpeed);
            }
        }

        team.AutoMatchTargetId = vMsg.TargetId;
        team.MinLimit = vMsg.MinLimit;
        team.MaxLimit = vMsg.MaxLimit;
        team.AutoMatch = vMsg.AutoMatch;
        // Any target the user picked by hand is dropped to -1 on joining.
        team.UserAutoMatchTargetId = -1;
		team.TeamShipId = vMsg.TeamShipId;
		team.OnJoinTeam(vMsg.TeamId, vMsg.LeaderGuid, vMsg.TeamMemData);
        CEventManager.Instance.FireEvent(EEventType.Event_JointTeam);

        // MemberCount is read after OnJoinTeam, so it counts the new roster. Three or more members
        // stops auto matching. With exactly two members and the world target, the target is
        // re-requested with the auto-match flag inverted (true becomes false) before auto match is
        // cleared locally.
        if (team.MemberCount >= 3)
        {
            team.AutoMatch = false;
        }
        else if (team.MemberCount >= 2 && vMsg.TargetId == (int)ETeamTarget.TeamTarget_World)
        {
            team.RequestChangeTeamTarget(team.AutoMatchTargetId, team.MinLimit, team.MaxLimit, !team.AutoMatch);
            team.AutoMatch = false;
        }
        
        
        // Tips are shown only when MoveSpeed is absent. Comparing LeaderGuid with the player's
        // GUID chooses between tip 1000 with the team info screen and tip 1004 with a chat line
        // that carries the player's name and level.
        if (!vMsg.MoveSpeedSpecified)
		{
			// 自己创建了小队
			if (vMsg.LeaderGuid == pMainPlayer.GUID)
			{
                MessageTipManager.ShowTips(1000);
                ChatTool.AddTeamInfoChat(1000);
                CEventManager.Instance.FireEvent(EEventType.Event_GotoTeamInfo);
			}
			else
            {
                MessageTipManager.ShowTips(1004);
                ChatTool.AddTeamInfoChatContainLevel(1005, pMainPlayer.BaseAttr.RoleName, Utils.GetLvlString(pMainPlayer.BaseAttr.Level, true), pMainPlayer.GUID);
            }
		}

        int info = UIInfo.TeamRoot;
        // The team UI opens only when it is not already open: for a positive target, or for no
        // target with MoveSpeed 0 or less. The shout flag is cleared right after opening, so the
        // shout event fires once, from the open callback.
        if (UIManager.GetUIByUIInfo(info) == null)
        {
            if (vMsg.TargetId > 0)
            {
                if(MarryCopySceneUILogic.bShoutTeam)
                {
                    UIManager.ShowUI(info, delegate(bool bSync, object[] vParam)
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_OnceShoutTeamTarget);
                    });
                    MarryCopySceneUILogic.bShoutTeam = false;
                }
                else
                {
                    UIManager.ShowUI(info);
                }
            }
            else if (vMsg.MoveSpeed <= 0)    // 组队分配目标
            {
                UIManager.ShowUI(info);
            }
        }

        // The team id becomes a string by concatenating it with an empty string before the SDK dot
        // call.
        JsonData dataEvent = ChanConnector.GetJsonData();
        dataEvent["event_type"] = "EventTeamJoin";
        dataEvent["TeamID"] = vMsg.TeamId + "";
        SdkEvent.Dot(dataEvent);

    }
}
