/*
 * Rechecks guild red points, then passes the Result, the guild id list and the guild name to
 * Event_QuickApplyGuild listeners, for any Result.
 */
using Shark;

public class GC_QuickApplyGuild_RetHandler
{
	public static void Execute(object msg)
	{
		GC_QuickApplyGuild_Ret gc_QuickApplyGuild_Ret = msg as GC_QuickApplyGuild_Ret;
		if (gc_QuickApplyGuild_Ret == null)
		{
			return;
		}
		GameManager.gameManager.UpAndRedPointManager.CheckGuild();
		CEventManager.Instance.FireEvent<int, System.Collections.Generic.List<long>, string>(EEventType.Event_QuickApplyGuild, gc_QuickApplyGuild_Ret.Result, gc_QuickApplyGuild_Ret.GuildId, gc_QuickApplyGuild_Ret.GuildName, null);
	}
}
