/*
 * Handles a notice that a user becomes leader. TeamManager shows its board for the message, and if
 * that user is a current member, a chat line names them.
 */
using Shark;

internal class GC_UserBecomeLeaderHandler
{
	public static void Execute(object msg)
	{
		GC_UserBecomeLeader gC_UserBecomeLeader = msg as GC_UserBecomeLeader;
		if (gC_UserBecomeLeader == null)
		{
			return;
		}
		TeamManager teamManager = GameManager.gameManager.TeamManager;
		if (teamManager == null)
		{
			return;
		}
		teamManager.ShowBecomeLeaderBoard(gC_UserBecomeLeader);
		TeamMemberUnit memberByGuid = teamManager.GetMemberByGuid(gC_UserBecomeLeader.UserGuid);
		if (memberByGuid != null)
		{
			ChatTool.AddTeamInfoChat(1079, new object[]
			{
				memberByGuid.Name,
				memberByGuid.CharGuid
			});
		}
	}
}
