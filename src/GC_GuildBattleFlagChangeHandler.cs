/*
 * Records the camp for the flag at the message's Index in GuildManager, then fires the flag state
 * change event.
 */
using System;
using Shark;

public class GC_GuildBattleFlagChangeHandler
{
	public static void Execute(object msg)
	{
		GC_GuildBattleFlagChange gc_GuildBattleFlagChange = msg as GC_GuildBattleFlagChange;
		if (gc_GuildBattleFlagChange == null)
		{
			return;
		}
		GameManager.gameManager.GuildManager.SetFlagState(gc_GuildBattleFlagChange.Index, gc_GuildBattleFlagChange.camp);
		CEventManager.Instance.FireEvent(EEventType.Event_GuildBattleFlagStateChange, null);
	}
}
