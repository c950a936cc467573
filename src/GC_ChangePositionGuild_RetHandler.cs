/*
 * Applies a guild position change. When Result is 0 it moves GuildPosition between UpPlayerId and
 * DownPlayerId in the local data and closes the member popup, then notifies listeners and
 * refreshes the guild title.
 */
using System;
using Shark;

public class GC_ChangePositionGuild_RetHandler
{
	public static void Execute(object msg)
	{
		GC_ChangePositionGuild_Ret gc_ChangePositionGuild_Ret = msg as GC_ChangePositionGuild_Ret;
		if (gc_ChangePositionGuild_Ret == null)
		{
			return;
		}
		if (gc_ChangePositionGuild_Ret.Result == 0)
		{
			GameManager.gameManager.GuildManager.ChangeMemberPosition(gc_ChangePositionGuild_Ret.GuildPosition, gc_ChangePositionGuild_Ret.UpPlayerId, gc_ChangePositionGuild_Ret.DownPlayerId);
			UIManager.CloseUI(UIInfo.GuildMemberPopTipUI, true, false, null, Array.Empty<object>());
		}
		// The event carries the Result, the position and DownPlayerId whatever the Result.
		CEventManager.Instance.FireEvent<int, int, long>(EEventType.Event_ChangeGuildPosition, gc_ChangePositionGuild_Ret.Result, gc_ChangePositionGuild_Ret.GuildPosition, gc_ChangePositionGuild_Ret.DownPlayerId, null);
		// The title refresh runs for every Result and is skipped only when PlayerDataPool is null.
		if (GameManager.gameManager.PlayerDataPool != null)
		{
			GameManager.gameManager.PlayerDataPool.HonorData.UpdateGuildTile();
		}
	}
}
