/*
 * Reacts to the server's answer to a guild application by showing the tip matched to each listed
 * Result code. For Result 64 it also closes the guild list panel and, if a GuildId is now set,
 * requests that guild's data, shows a tip and reports the join through ChanConnector.
 */
using System;
using Shark;

public class GC_ApplyPlayerGuild_RetHandler
{
	public static void Execute(object msg)
	{
		GC_ApplyPlayerGuild_Ret gc_ApplyPlayerGuild_Ret = msg as GC_ApplyPlayerGuild_Ret;
		if (gc_ApplyPlayerGuild_Ret == null)
		{
			return;
		}
		if (gc_ApplyPlayerGuild_Ret.Result == 64)
		{
			UIManager.CloseUI(UIInfo.GuildListPanel, false, false, null, Array.Empty<object>());
			// A GuildId of -1 is treated as no guild, so the follow-up request and join report run
			// only when it differs.
			if (GameManager.gameManager.PlayerDataPool.GuildId != -1L)
			{
				GameManager.gameManager.GuildManager.GetCurGuildDataMsg(GameManager.gameManager.PlayerDataPool.GuildId, 0);
				MessageTipManager.ShowTips(3200, Array.Empty<object>());
				// A missing MainPlayer only logs an error and skips the join report.
				if (Singleton<ObjManager>.Instance.MainPlayer != null)
				{
					ChanConnector.GameUnionUserJoinedEventAndAfCustomerUserId(Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString());
				}
				else
				{
					LogModule.ErrorLog("MainPlayer Is Null.", Array.Empty<object>());
				}
			}
		}
		// These are separate ifs on one value, so an unlisted code shows no tip but still reaches
		// the red-point check and event below.
		if (gc_ApplyPlayerGuild_Ret.Result == 0)
		{
			MessageTipManager.ShowTips(3269, Array.Empty<object>());
		}
		if (gc_ApplyPlayerGuild_Ret.Result == 62)
		{
			MessageTipManager.ShowTips(3209, Array.Empty<object>());
		}
		if (gc_ApplyPlayerGuild_Ret.Result == 60)
		{
			MessageTipManager.ShowTips(3206, Array.Empty<object>());
		}
		if (gc_ApplyPlayerGuild_Ret.Result == 63)
		{
			MessageTipManager.ShowTips(3207, Array.Empty<object>());
		}
		if (gc_ApplyPlayerGuild_Ret.Result == 65)
		{
			MessageTipManager.ShowTips(3203, Array.Empty<object>());
		}
		if (gc_ApplyPlayerGuild_Ret.Result == 105)
		{
			MessageTipManager.ShowTips(3346, Array.Empty<object>());
		}
		GameManager.gameManager.UpAndRedPointManager.CheckGuild();
		CEventManager.Instance.FireEvent<int>(EEventType.Event_ApplyGuild, gc_ApplyPlayerGuild_Ret.Result, null);
	}
}
