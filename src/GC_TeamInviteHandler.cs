/*
 * Handles a team invitation. With auto-accept on, the invitation is accepted at once. Otherwise it
 * goes to FuncEventManager under event type 3: it updates the current entry when one of that type
 * is already listed, or is queued in the cache when not.
 */
using Shark;

internal class GC_TeamInviteHandler
{
	public static void Execute(object msg)
	{
		GC_TeamInvite gC_TeamInvite = msg as GC_TeamInvite;
		if (gC_TeamInvite == null)
		{
			return;
		}
		TeamManager teamManager = GameManager.gameManager.TeamManager;
		if (teamManager == null)
		{
			return;
		}
		if (PlayerPreferenceData.AutoAcceptTeamInvite)
		{
			teamManager.ReturnAcceptInvite(gC_TeamInvite);
		}
		else if (GameManager.gameManager.FuncEventManager.IsContainsCurList(3))
		{
			GameManager.gameManager.FuncEventManager.UpdateCurList_Common(3, new object[]
			{
				gC_TeamInvite
			});
		}
		else
		{
			GameManager.gameManager.FuncEventManager.AddCacheEventQueue(3, new object[]
			{
				gC_TeamInvite
			});
		}
	}
}
