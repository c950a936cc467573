/*
 * Forwards the disband reply's Result to Event_DisbandGuild listeners without touching local guild
 * state.
 */
using Shark;

public class GC_DisbandGuild_RetHandler
{
	public static void Execute(object msg)
	{
		GC_DisbandGuild_Ret gc_DisbandGuild_Ret = msg as GC_DisbandGuild_Ret;
		if (gc_DisbandGuild_Ret == null)
		{
			return;
		}
		CEventManager.Instance.FireEvent<int>(EEventType.Event_DisbandGuild, gc_DisbandGuild_Ret.Result, null);
	}
}
