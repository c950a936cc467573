/*
 * Execuet handles a member leaving the team. It captures the leaver's name and guid, lets
 * TeamManager remove them, and refreshes the team UI events. Tips and chat lines then vary by
 * whether the leave was the player's own choice and whether TeamId is now negative. A remembered
 * team platform id reopens the team UI in auto-match mode.
 */
using LitJson;
using System.Security.Cryptography;
using UnityEngine;
using Shark;
using Games.LogicObj;
class GC_QuitTeamHandler
{
	public static void Execuet(object msg)
	{
        Shark.GC_QuitTeam vMsg = msg as Shark.GC_QuitTeam;
        if (vMsg == null)
            return;
        TeamManager team = GameManager.gameManager.TeamManager;
        if (team == null)
            return;

        Obj_MainPlayer pMainPlayer = ObjManager.Instance.MainPlayer;
        if (pMainPlayer == null)
            return;

        // The leaver is looked up before OnUserLeaveTeam, so the values come from the roster as it
        // was before removal. If no one is found, the name stays empty and the guid stays -1.
        TeamMemberUnit oldMember = team.GetMemberByGuid(vMsg.UserGuid);
        string memberName = "";
        long memberGuid = -1;
        if (oldMember != null)
        {
            memberName = oldMember.Name;
            memberGuid = oldMember.CharGuid;
        }
        team.OnUserLeaveTeam(vMsg.UserGuid, vMsg.TeamMemData);

		//刷新队友观察UI
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamAllMembersInfo);

        //刷新按钮
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamShortCut);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamChatBtn);
        CEventManager.Instance.FireEvent(EEventType.Event_GoToCopySceneTeamChange);
		
		
        // A negative TeamId selects messages built from the player's own name and GUID; otherwise
        // the saved leaver name and guid are used.
        if (vMsg.SelfLeave)
        {
            if (team.TeamId < 0)
            {
                MessageTipManager.ShowTips(1015);
                ChatTool.AddTeamInfoChat(1016, pMainPlayer.BaseAttr.RoleName, pMainPlayer.GUID);
                CEventManager.Instance.FireEvent(EEventType.Event_GotoTeamPlatform);
            }
            else
            {
                MessageTipManager.ShowTips(1016, memberName);
                ChatTool.AddTeamInfoChat(1016, memberName, memberGuid);
            }
            // Message types are rechecked only on the SelfLeave path.
            team.CheckTeamMessageTypeAll();
        }
        else
        {
            if (team.TeamId < 0)
            {
                MessageTipManager.ShowTips(1017);
                ChatTool.AddTeamInfoChat(1018, pMainPlayer.BaseAttr.RoleName, pMainPlayer.GUID);
            }
            else
            {
                MessageTipManager.ShowTips(1018, memberName);
                ChatTool.AddTeamInfoChat(1018, memberName, memberGuid);
            }
        }
        // A positive platform id is cleared before the UI opens with it, so the reopen happens
        // only once per stored id.
        int preMatch = GameManager.gameManager.TeamManager.GetTeamPlatformId();
        if (preMatch > 0)
        {
            GameManager.gameManager.TeamManager.ClearTeamPlatfromId();
            UIManager.ShowUI(UIInfo.TeamRoot, TeamRootUILogic.AutoMatch, preMatch);
        }
	}
}
