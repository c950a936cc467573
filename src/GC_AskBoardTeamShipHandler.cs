/*
 * Handles an invitation to board the team ship. The ship id is stored on TeamManager before
 * ShowJoinTeamShip runs, so it is already set during that call.
 */
using Shark;

internal class GC_AskBoardTeamShipHandler
{
	public static void Execute(object msg)
	{
		GC_AskBoardTeamShip gC_AskBoardTeamShip = msg as GC_AskBoardTeamShip;
		if (gC_AskBoardTeamShip == null)
		{
			return;
		}
		TeamManager teamManager = GameManager.gameManager.TeamManager;
		if (teamManager == null)
		{
			return;
		}
		teamManager.TeamShipId = gC_AskBoardTeamShip.TeamShipId;
		teamManager.ShowJoinTeamShip(gC_AskBoardTeamShip);
	}
}
