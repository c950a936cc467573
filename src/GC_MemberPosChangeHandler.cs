/*
 * Handles a member's position change. The user guid and new position go to TeamManager, and then
 * the all-members view and the team shortcut are refreshed.
 */
using Shark;

internal class GC_MemberPosChangeHandler
{
	public static void Execute(object msg)
	{
		GC_MemberPosChange gC_MemberPosChange = msg as GC_MemberPosChange;
		if (gC_MemberPosChange == null)
		{
			return;
		}
		TeamManager teamManager = GameManager.gameManager.TeamManager;
		if (teamManager == null)
		{
			return;
		}
		teamManager.MemberPosChange(gC_MemberPosChange.UserGuid, gC_MemberPosChange.Position);
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamAllMembersInfo);
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamShortCut);
	}
}
