/*
 * Handles incoming join requests. With auto-accept on, requests are answered in list order, and
 * the loop stops once MemberCount is three or more. Later entries in the list may go unanswered.
 * Otherwise all requests are stored as applicants and the applicant view is refreshed.
 */
using Shark;

internal class GC_TeamApplicantHandler
{
	public static void Execute(object msg)
	{
		GC_TeamApplicant gC_TeamApplicant = msg as GC_TeamApplicant;
		if (gC_TeamApplicant == null)
		{
			return;
		}
		TeamManager teamManager = GameManager.gameManager.TeamManager;
		if (teamManager == null)
		{
			return;
		}
		if (PlayerPreferenceData.AutoAcceptTeamApplicant)
		{
			for (int i = 0; i < gC_TeamApplicant.RequestList.Count; i++)
			{
				if (teamManager.MemberCount >= 3)
				{
					break;
				}
				teamManager.ReturnRequestJoin(gC_TeamApplicant.RequestList[i].UserGuid, false);
			}
		}
		else
		{
			teamManager.AddApplicant(gC_TeamApplicant.RequestList);
			CEventManager.Instance.FireEvent(EEventType.Event_AddApplicant);
		}
	}
}
