/*
 * Forwards the server's auto-match counts as an event with three ints, in the order target id,
 * leader count, user count. Nothing is stored locally.
 */
using Shark;

internal class GC_RequestTeamCountInfo_RetHandler
{
	public static void Execute(object msg)
	{
		GC_RequestTeamCountInfo_Ret gC_RequestTeamCountInfo_Ret = msg as GC_RequestTeamCountInfo_Ret;
		if (gC_RequestTeamCountInfo_Ret == null)
		{
			return;
		}
		CEventManager.Instance.FireEvent<int, int, int>(EEventType.Event_GetAutoMatchTeamCount, gC_RequestTeamCountInfo_Ret.TargetId, gC_RequestTeamCountInfo_Ret.LeaderCount, gC_RequestTeamCountInfo_Ret.UserCount);
	}
}
