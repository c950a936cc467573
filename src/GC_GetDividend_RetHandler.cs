/*
 * When Result is 0, sets the personal shared red count to zero, then passes the Result to
 * Event_GetGuildSharedRed listeners.
 */
using Shark;

public class GC_GetDividend_RetHandler
{
	public static void Execute(object msg)
	{
		GC_GetDividend_Ret gc_GetDividend_Ret = msg as GC_GetDividend_Ret;
		if (gc_GetDividend_Ret == null)
		{
			return;
		}
		if (gc_GetDividend_Ret.Result == 0)
		{
			GameManager.gameManager.GuildManager.SetPersonalGuildSharedRedNum(0);
		}
		CEventManager.Instance.FireEvent<int>(EEventType.Event_GetGuildSharedRed, gc_GetDividend_Ret.Result, null);
	}
}
