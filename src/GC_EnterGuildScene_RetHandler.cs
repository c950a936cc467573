/*
 * Forwards the guild scene entry Result to listeners, then fires the world transfer respond event;
 * both fire whatever the Result.
 */
using Shark;

public class GC_EnterGuildScene_RetHandler
{
	public static void Execute(object msg)
	{
		GC_EnterGuildScene_Ret gc_EnterGuildScene_Ret = msg as GC_EnterGuildScene_Ret;
		if (gc_EnterGuildScene_Ret == null)
		{
			return;
		}
		CEventManager.Instance.FireEvent<int>(EEventType.Event_EneterScene, gc_EnterGuildScene_Ret.Result, null);
		CEventManager.Instance.FireEvent(EEventType.Event_WorldTransferRespond, null);
	}
}
