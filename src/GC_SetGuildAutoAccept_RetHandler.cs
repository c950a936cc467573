/*
 * Stores the reply's IsAutoAccept flag without checking Result, then passes the Result to
 * Event_SetAutoAccept listeners.
 */
using Shark;

public class GC_SetGuildAutoAccept_RetHandler
{
	public static void Execute(object msg)
	{
		GC_SetGuildAutoAccept_Ret gc_SetGuildAutoAccept_Ret = msg as GC_SetGuildAutoAccept_Ret;
		if (gc_SetGuildAutoAccept_Ret == null)
		{
			return;
		}
		GameManager.gameManager.GuildManager.SetGuildAutoAccept(gc_SetGuildAutoAccept_Ret.IsAutoAccept);
		CEventManager.Instance.FireEvent<int>(EEventType.Event_SetAutoAccept, gc_SetGuildAutoAccept_Ret.Result, null);
	}
}
