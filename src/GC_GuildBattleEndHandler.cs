/*
 * Hands the whole battle end message to GuildBattle before opening the end UI, so the data is
 * stored by the time the UI shows.
 */
using System;
using Shark;

internal class GC_GuildBattleEndHandler
{
	public static void Execute(object msg)
	{
		GC_GuildBattleEnd gc_GuildBattleEnd = msg as GC_GuildBattleEnd;
		if (gc_GuildBattleEnd == null)
		{
			return;
		}
		GameManager.gameManager.GuildManager.GuildBattle.SetGuildBattleEnd(gc_GuildBattleEnd);
		UIManager.ShowUI(UIInfo.GuildBattleEndUI, null, Array.Empty<object>());
	}
}
