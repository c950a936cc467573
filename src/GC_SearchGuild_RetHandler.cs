/*
 * Forwards the guild id list from the search reply to Event_GetSearchGuild listeners; the reply's
 * Result is not read.
 */
using Shark;

public class GC_SearchGuild_RetHandler
{
	public static void Execute(object msg)
	{
		GC_SearchGuild_Ret gc_SearchGuild_Ret = msg as GC_SearchGuild_Ret;
		if (gc_SearchGuild_Ret == null)
		{
			return;
		}
		CEventManager.Instance.FireEvent<System.Collections.Generic.List<long>>(EEventType.Event_GetSearchGuild, gc_SearchGuild_Ret.GuildId, null);
	}
}
