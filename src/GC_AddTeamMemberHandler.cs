/*
 * Handles the server's notice that a member joined: TeamManager adds the member and returns its
 * slot, auto-matching is switched off as the team grows, and pending applicants are dropped once
 * the team is full. The join is announced unless the message marks it as a login join. If the
 * local player leads a full team, the team may be sent into the target's copy scene. Listeners are
 * then told which slot was filled.
 */
using Shark;

internal class GC_AddTeamMemberHandler
{
	public static void Execute(object msg)
	{
		GC_AddTeamMember gC_AddTeamMember = msg as GC_AddTeamMember;
		if (gC_AddTeamMember == null)
		{
			return;
		}
		TeamManager teamManager = GameManager.gameManager.TeamManager;
		if (teamManager == null)
		{
			return;
		}
		// The slot index is kept until the end, so the last events can name the slot that was
		// filled.
		int slotIndex = teamManager.OnNewMemberAdd(gC_AddTeamMember.TeamMemData);
		// Three or more members ends auto-matching outright. With exactly two members and target
		// 5, the target is first re-sent to the server with the auto-match flag inverted, and then
		// the local flag is cleared.
		if (teamManager.MemberCount >= 3)
		{
			teamManager.AutoMatch = false;
		}
		else if (teamManager.MemberCount >= 2 && teamManager.AutoMatchTargetId == 5)
		{
			teamManager.RequestChangeTeamTarget(teamManager.AutoMatchTargetId, teamManager.MinLimit, teamManager.MaxLimit, !teamManager.AutoMatch);
			teamManager.AutoMatch = false;
		}
		if (teamManager.IsTeamFull())
		{
			teamManager.CleanUpApplicant();
			CEventManager.Instance.FireEvent(EEventType.Event_AddApplicant);
		}
		if (!gC_AddTeamMember.LoginJoinSpecified || !gC_AddTeamMember.LoginJoin)
		{
			MessageTipManager.ShowTips(1005, new object[]
			{
				gC_AddTeamMember.TeamMemData.UserName,
				Utils.GetLvlString(gC_AddTeamMember.TeamMemData.Level, true)
			});
			ChatTool.AddTeamInfoChatContainLevel(1005, new object[]
			{
				gC_AddTeamMember.TeamMemData.UserName,
				Utils.GetLvlString(gC_AddTeamMember.TeamMemData.Level, true),
				gC_AddTeamMember.TeamMemData.UserGuid
			});
		}
		Games.LogicObj.Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
		if (mainPlayer != null && mainPlayer.IsTeamLeader() && teamManager.IsTeamFull())
		{
			Tab_TeamPlatform dataById = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(teamManager.AutoMatchTargetId);
			// Only a target whose table row has a positive copy scene id leads anywhere. The
			// current scene must allow entry, and the copy scene must not be on cooldown.
			if (dataById != null && dataById.CopySceneID > 0)
			{
				Tab_SceneClass sceneClassData = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CurSceneClassId);
				if (sceneClassData != null && sceneClassData.CanEnterCopyScene)
				{
					if (!GameManager.gameManager.IsCopySceneCD(dataById.CopySceneID, false))
					{
						teamManager.RequestEnterCopyScene(dataById.CopySceneID);
					}
				}
			}
		}
		CEventManager.Instance.FireEvent<int>(EEventType.Event_AddNewMember, slotIndex);
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamShortCut);
	}
}
