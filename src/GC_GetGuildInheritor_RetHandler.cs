/*
 * Passes the Result and the inheritor name to Event_ChiefQuitGuild listeners; nothing is stored
 * locally.
 */
using Shark;

public class GC_GetGuildInheritor_RetHandler
{
	public static void Execute(object msg)
	{
		GC_GetGuildInheritor_Ret gc_GetGuildInheritor_Ret = msg as GC_GetGuildInheritor_Ret;
		if (gc_GetGuildInheritor_Ret == null)
		{
			return;
		}
		CEventManager.Instance.FireEvent<int, string>(EEventType.Event_ChiefQuitGuild, gc_GetGuildInheritor_Ret.Result, gc_GetGuildInheritor_Ret.InheritorName, null);
	}
}
