/*
 * Forwards only the incantation request Result to Event_GuildTemporaryAttrRequest_Ret listeners;
 * no local state changes.
 */
using Shark;

public class GC_TemporaryIncantation_RetHandler
{
	public static void Execute(object msg)
	{
		GC_TemporaryIncantation_Ret gc_TemporaryIncantation_Ret = msg as GC_TemporaryIncantation_Ret;
		if (gc_TemporaryIncantation_Ret == null)
		{
			return;
		}
		CEventManager.Instance.FireEvent<int>(EEventType.Event_GuildTemporaryAttrRequest_Ret, gc_TemporaryIncantation_Ret.Result, null);
	}
}
