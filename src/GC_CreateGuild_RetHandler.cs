/*
 * Handles the guild creation reply. When Result is 0 it reports the join through ChanConnector if
 * a main player exists, stores the new guild's member data, rechecks red points and copies
 * GuildBossId into the player data pool.
 */
using System;
using Shark;

public class GC_CreateGuild_RetHandler
{
	public static void Execute(object msg)
	{
		GC_CreateGuild_Ret gc_CreateGuild_Ret = msg as GC_CreateGuild_Ret;
		if (gc_CreateGuild_Ret == null)
		{
			return;
		}
		if (gc_CreateGuild_Ret.Result == 0)
		{
			// A missing MainPlayer only logs an error; the rest of the setup still runs.
			if (Singleton<ObjManager>.Instance.MainPlayer != null)
			{
				ChanConnector.GameUnionUserJoinedEventAndAfCustomerUserId(Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString());
			}
			else
			{
				LogModule.ErrorLog("MainPlayer Is Null.", Array.Empty<object>());
			}
			GameManager.gameManager.GuildManager.SetGuildMemberData(gc_CreateGuild_Ret.GuildData);
			GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
			GameManager.gameManager.PlayerDataPool.GuildBossId = gc_CreateGuild_Ret.GuildData.GuildBossId;
		}
		// Fires for every Result, not only 0.
		CEventManager.Instance.FireEvent<int>(EEventType.Event_CreateGuild, gc_CreateGuild_Ret.Result, null);
	}
}
