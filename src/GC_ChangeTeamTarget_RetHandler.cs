/*
 * Applies the server's reply to a team target change. Only fields that the message marks as
 * specified are copied to TeamManager, and absent fields keep their old values. A tip appears only
 * when the auto-match flag actually flips. Applicants listed as cleared are removed and the
 * applicant view is refreshed. Team info and shortcut listeners always refresh at the end.
 */
using Shark;

internal class GC_ChangeTeamTarget_RetHandler
{
	public static void Execute(object msg)
	{
		GC_ChangeTeamTarget_Ret gC_ChangeTeamTarget_Ret = msg as GC_ChangeTeamTarget_Ret;
		if (gC_ChangeTeamTarget_Ret == null)
		{
			return;
		}
		TeamManager teamManager = GameManager.gameManager.TeamManager;
		if (teamManager == null)
		{
			return;
		}
		if (gC_ChangeTeamTarget_Ret.TargetIdSpecified)
		{
			teamManager.AutoMatchTargetId = gC_ChangeTeamTarget_Ret.TargetId;
		}
		if (gC_ChangeTeamTarget_Ret.MinLimitSpecified)
		{
			teamManager.MinLimit = gC_ChangeTeamTarget_Ret.MinLimit;
		}
		if (gC_ChangeTeamTarget_Ret.MaxLimitSpecified)
		{
			teamManager.MaxLimit = gC_ChangeTeamTarget_Ret.MaxLimit;
		}
		if (gC_ChangeTeamTarget_Ret.AutoMatchSpecified)
		{
			// Compared before the assignment below, so a repeated value shows no tip.
			if (teamManager.AutoMatch != gC_ChangeTeamTarget_Ret.AutoMatch)
			{
				if (gC_ChangeTeamTarget_Ret.AutoMatch)
				{
					MessageTipManager.ShowTips(1049);
				}
				else
				{
					MessageTipManager.ShowTips(1050);
				}
			}
			teamManager.AutoMatch = gC_ChangeTeamTarget_Ret.AutoMatch;
		}
		if (gC_ChangeTeamTarget_Ret.ClearApplicent.Count > 0)
		{
			teamManager.CleanUpNotMatchApplicant(gC_ChangeTeamTarget_Ret.ClearApplicent);
			CEventManager.Instance.FireEvent(EEventType.Event_AddApplicant);
		}
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamInfo);
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamShortCut);
	}
}
