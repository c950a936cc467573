/*
 * Forwards only the Result of the reply to Event_SetGuildWx listeners; nothing is stored.
 */
using Shark;

public class GC_SetGuildWX_RetHandler
{
	public static void Execute(object msg)
	{
		GC_SetGuildWx_Ret gc_SetGuildWx_Ret = msg as GC_SetGuildWx_Ret;
		if (gc_SetGuildWx_Ret == null)
		{
			return;
		}
		CEventManager.Instance.FireEvent<int>(EEventType.Event_SetGuildWx, gc_SetGuildWx_Ret.Result, null);
	}
}
