/*
 * Handles a leader change. TeamManager takes the new leader guid and the member list, and the
 * wording then depends on who leads now. If the local player is leader, a tip and a chat line
 * naming the player are posted. Otherwise the leader is looked up among the members and announced,
 * and TeamManager checks the BecomeLeader message type. Member and shortcut views refresh in both
 * cases.
 */
using Shark;

internal class GC_LeaderChangeHandler
{
	public static void Execute(object msg)
	{
		GC_LeaderChange gC_LeaderChange = msg as GC_LeaderChange;
		if (gC_LeaderChange == null)
		{
			return;
		}
		TeamManager teamManager = GameManager.gameManager.TeamManager;
		if (teamManager == null)
		{
			return;
		}
		Games.LogicObj.Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
		if (mainPlayer == null)
		{
			return;
		}
		teamManager.ChangeLeader(gC_LeaderChange.LeaderGuid, gC_LeaderChange.MemberList);
		if (mainPlayer.GUID == teamManager.GuidTeamLeader)
		{
			MessageTipManager.ShowTips(1023);
			ChatTool.AddTeamInfoChat(1022, new object[]
			{
				mainPlayer.BaseAttr.RoleName,
				mainPlayer.GUID
			});
		}
		else
		{
			// If the leader is not found among the members, the name stays empty and -1 is passed
			// to chat as the guid.
			TeamMemberUnit memberByGuid = teamManager.GetMemberByGuid(teamManager.GuidTeamLeader);
			string text = string.Empty;
			long sendGuid = -1L;
			if (memberByGuid != null)
			{
				text = memberByGuid.Name;
				sendGuid = memberByGuid.CharGuid;
			}
			MessageTipManager.ShowTips(1022, new object[]
			{
				text
			});
			ChatTool.AddTeamInfoChat(1022, new object[]
			{
				text,
				sendGuid
			});
			teamManager.CheckTeamMessageType(TeamManager.TeamMessageType.BecomeLeader);
		}
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamAllMembersInfo);
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamShortCut);
	}
}
