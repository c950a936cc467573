/*
 * Handles the guild upgrade reply by showing the tip matched to each listed Result code. On Result
 * 0 it also plays a sound, fires the upgrade effect, and writes the new level and capital into
 * PlayerDataPool and CurGuild. It then fires the upgrade event before rechecking red points.
 */
using System;
using Shark;

public class GC_UpgradeGuild_RetHandler
{
	public static void Execute(object msg)
	{
		GC_UpgradeGuild_Ret gc_UpgradeGuild_Ret = msg as GC_UpgradeGuild_Ret;
		if (gc_UpgradeGuild_Ret == null)
		{
			return;
		}
		// Separate ifs on one value, so an unlisted Result shows nothing and changes no state.
		if (gc_UpgradeGuild_Ret.Result == 1)
		{
			MessageTipManager.ShowTips(2003096, Array.Empty<object>());
		}
		if (gc_UpgradeGuild_Ret.Result == 56)
		{
			MessageTipManager.ShowTips(2003098, Array.Empty<object>());
		}
		if (gc_UpgradeGuild_Ret.Result == 60)
		{
			MessageTipManager.ShowTips(2003099, Array.Empty<object>());
		}
		if (gc_UpgradeGuild_Ret.Result == 59)
		{
			MessageTipManager.ShowTips(2003100, Array.Empty<object>());
		}
		if (gc_UpgradeGuild_Ret.Result == 0)
		{
			MessageTipManager.ShowTips(2003097, Array.Empty<object>());
			GameManager.gameManager.SoundManager.PlaySoundEffect(21037, 1f);
			// The effect fires before GuildLevel is stored, so PlayerDataPool still holds the old
			// level at that point.
			CEventManager.Instance.FireEvent<int>(EEventType.Event_UpgradeGuildEffect, gc_UpgradeGuild_Ret.GuildLevel, null);
			GameManager.gameManager.PlayerDataPool.GuildLevel = gc_UpgradeGuild_Ret.GuildLevel;
			GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.GuildLevel = gc_UpgradeGuild_Ret.GuildLevel;
			GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.Capital = gc_UpgradeGuild_Ret.GuildCapital;
			CEventManager.Instance.FireEvent(EEventType.Event_UpgradeGuild, null);
			GameManager.gameManager.UpAndRedPointManager.CheckGuild();
		}
	}
}
