/*
 * Handles the team being dismissed. When the message carries a move speed and the local player is
 * in the team ship, the player leaves that state. A leader on a mount dismounts and the camera
 * distance is reset, then the binding is cleared and the given speed applied. Without a move
 * speed, the dismissal is announced as a tip and a chat line instead. TeamManager then clears the
 * team, and every team view is refreshed.
 */
using Shark;

internal class GC_DismissTeamHandler
{
	public static void Execute(object msg)
	{
		GC_DismissTeam gC_DismissTeam = msg as GC_DismissTeam;
		if (gC_DismissTeam == null)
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
		if (gC_DismissTeam.MoveSpeedSpecified)
		{
			if (mainPlayer.IsInTeamShip())
			{
				if (mainPlayer.IsTeamLeader() && mainPlayer.IsOnMount())
				{
					mainPlayer.UnMount();
					CameraLogic.Instance.SetCameraDistance(-1f);
				}
				mainPlayer.ClearBind();
				mainPlayer.OnMoveSpeedChange(gC_DismissTeam.MoveSpeed);
			}
		}
		else
		{
			MessageTipManager.ShowTips(1006);
			ChatTool.AddTeamInfoChat(1006);
		}
		teamManager.OnTeamDismiss();
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamAllMembersInfo);
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamShortCut);
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamChatBtn);
		CEventManager.Instance.FireEvent(EEventType.Event_GoToCopySceneTeamChange);
		teamManager.CheckTeamMessageTypeAll();
	}
}
