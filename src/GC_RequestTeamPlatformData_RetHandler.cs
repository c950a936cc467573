/*
 * Forwards the team platform list for one target as an event. The event carries the target id and
 * the message's own TeamInfo list, and nothing is stored.
 */
using System.Collections.Generic;
using Shark;

internal class GC_RequestTeamPlatformData_RetHandler
{
	public static void Execute(object msg)
	{
		GC_RequestTeamPlatformData_Ret gC_RequestTeamPlatformData_Ret = msg as GC_RequestTeamPlatformData_Ret;
		if (gC_RequestTeamPlatformData_Ret == null)
		{
			return;
		}
		CEventManager.Instance.FireEvent<int, List<TeamInfo>>(EEventType.Event_GetTeamInfoList, gC_RequestTeamPlatformData_Ret.TargetId, gC_RequestTeamPlatformData_Ret.TeamData);
	}
}
