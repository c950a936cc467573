/*
 * Applies one kind of guild base data at a time, chosen by DataType: each listed value writes its
 * own PlayerDataPool field or alert flags, and some also fire UI events. The checks are separate
 * ifs on a single DataType, so at most one block runs. An unlisted DataType changes nothing but
 * still reaches the red-point check and Event_UpgradeGuild at the end. After an alert block (5 or
 * 9), GuildAlertType equals the OR of the three stored alert flags.
 */
using Shark;

public class GC_Sync_GuildBaseDataHandler
{
	public static void Execute(object msg)
	{
		GC_Sync_GuildBaseData gc_Sync_GuildBaseData = msg as GC_Sync_GuildBaseData;
		if (gc_Sync_GuildBaseData == null)
		{
			return;
		}
		if (gc_Sync_GuildBaseData.DataType == 1)
		{
			// A negative GuildId then also fires the lucky packet event with the global alert
			// check; other handlers treat -1 as no guild.
			GameManager.gameManager.PlayerDataPool.GuildId = gc_Sync_GuildBaseData.GuildId;
			CEventManager.Instance.FireEvent(EEventType.Event_ChatJoinGuild, null);
			if (gc_Sync_GuildBaseData.GuildId < 0L)
			{
				CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowGuildLuckyPacket, GuildLuckyPacketUI.CheckGlobalLuckyPacketAlert(), null);
			}
		}
		if (gc_Sync_GuildBaseData.DataType == 10)
		{
			GameManager.gameManager.PlayerDataPool.CurrentGuildContribute = gc_Sync_GuildBaseData.CurContribute;
		}
		if (gc_Sync_GuildBaseData.DataType == 11)
		{
			GameManager.gameManager.PlayerDataPool.FrozenContribute = gc_Sync_GuildBaseData.FrozenContribute;
		}
		if (gc_Sync_GuildBaseData.DataType == 5)
		{
			// Recomputed from the stored flags first, so the test below compares the old OR with
			// the new one rather than a stale value.
			GameManager.gameManager.PlayerDataPool.GuildAlertType = ((GameManager.gameManager.PlayerDataPool.GuildAlert.MemberAlert || GameManager.gameManager.PlayerDataPool.GuildAlert.GroupAlert) || GameManager.gameManager.PlayerDataPool.GuildAlert.WelfareAlert);
			// The new OR uses the incoming Member and Group alerts and the stored Welfare alert.
			// For example, all stored flags false and incoming GroupAlert true gives false !=
			// true, so the switch red point event fires with true.
			if (GameManager.gameManager.PlayerDataPool.GuildAlertType != (gc_Sync_GuildBaseData.GuildAlert.GroupAlert || gc_Sync_GuildBaseData.GuildAlert.MemberAlert || GameManager.gameManager.PlayerDataPool.GuildAlert.WelfareAlert))
			{
				GameManager.gameManager.PlayerDataPool.GuildAlertType = (gc_Sync_GuildBaseData.GuildAlert.GroupAlert || gc_Sync_GuildBaseData.GuildAlert.MemberAlert || GameManager.gameManager.PlayerDataPool.GuildAlert.WelfareAlert);
				CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowRedPointOnSwitchUI, gc_Sync_GuildBaseData.GuildAlert.MemberAlert || gc_Sync_GuildBaseData.GuildAlert.GroupAlert || GameManager.gameManager.PlayerDataPool.GuildAlert.WelfareAlert, null);
			}
			// The stored flags are written only after the comparison, because the comparison needs
			// the old values.
			GameManager.gameManager.PlayerDataPool.GuildAlert.MemberAlert = gc_Sync_GuildBaseData.GuildAlert.MemberAlert;
			GameManager.gameManager.PlayerDataPool.GuildAlert.GroupAlert = gc_Sync_GuildBaseData.GuildAlert.GroupAlert;
			// GroupList is appended, not replaced, and this handler never clears it, so group ids
			// from earlier DataType 5 messages remain.
			GameManager.gameManager.PlayerDataPool.GuildGroupRedPoint.AddRange(gc_Sync_GuildBaseData.GuildAlert.GroupList);
			CEventManager.Instance.FireEvent(EEventType.Event_ChangeGuildChooseTabRed, null);
			CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnGuildBtn, null);
			CEventManager.Instance.FireEvent<bool>(EEventType.Event_ChangeGuildMemberApplyRed, gc_Sync_GuildBaseData.GuildAlert.MemberAlert, null);
			CEventManager.Instance.FireEvent<bool, System.Collections.Generic.List<int>>(EEventType.Event_ChangeGuildGroupRed, gc_Sync_GuildBaseData.GuildAlert.GroupAlert, gc_Sync_GuildBaseData.GuildAlert.GroupList, null);
		}
		if (gc_Sync_GuildBaseData.DataType == 9)
		{
			// Same pattern as DataType 5, but only WelfareAlert comes from the message; Member and
			// Group come from the stored flags.
			GameManager.gameManager.PlayerDataPool.GuildAlertType = ((GameManager.gameManager.PlayerDataPool.GuildAlert.MemberAlert || GameManager.gameManager.PlayerDataPool.GuildAlert.GroupAlert) || GameManager.gameManager.PlayerDataPool.GuildAlert.WelfareAlert);
			if (GameManager.gameManager.PlayerDataPool.GuildAlertType != (GameManager.gameManager.PlayerDataPool.GuildAlert.MemberAlert || GameManager.gameManager.PlayerDataPool.GuildAlert.GroupAlert || gc_Sync_GuildBaseData.GuildAlert.WelfareAlert))
			{
				GameManager.gameManager.PlayerDataPool.GuildAlertType = (GameManager.gameManager.PlayerDataPool.GuildAlert.MemberAlert || GameManager.gameManager.PlayerDataPool.GuildAlert.GroupAlert || gc_Sync_GuildBaseData.GuildAlert.WelfareAlert);
				CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowRedPointOnSwitchUI, GameManager.gameManager.PlayerDataPool.GuildAlert.MemberAlert || GameManager.gameManager.PlayerDataPool.GuildAlert.GroupAlert || gc_Sync_GuildBaseData.GuildAlert.WelfareAlert, null);
			}
			GameManager.gameManager.PlayerDataPool.GuildAlert.WelfareAlert = gc_Sync_GuildBaseData.GuildAlert.WelfareAlert;
			CEventManager.Instance.FireEvent(EEventType.Event_ChangeGuildChooseTabRed, null);
			CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnGuildBtn, null);
			CEventManager.Instance.FireEvent<bool>(EEventType.Event_ChangeGuildWelfareRed, gc_Sync_GuildBaseData.GuildAlert.WelfareAlert, null);
		}
		if (gc_Sync_GuildBaseData.DataType == 4)
		{
			GameManager.gameManager.PlayerDataPool.GuildSceneInstId = gc_Sync_GuildBaseData.GuildSceneInstId;
		}
		if (gc_Sync_GuildBaseData.DataType == 2)
		{
			GameManager.gameManager.PlayerDataPool.GuildName = gc_Sync_GuildBaseData.GuildName;
		}
		if (gc_Sync_GuildBaseData.DataType == 3)
		{
			GameManager.gameManager.PlayerDataPool.GuildPosition = gc_Sync_GuildBaseData.GuildPosition;
			GameManager.gameManager.PlayerDataPool.HonorData.UpdateGuildTile();
		}
		if (gc_Sync_GuildBaseData.DataType == 12)
		{
			// The effect fires before GuildLevel is written, so PlayerDataPool still holds the
			// previous level at that moment.
			CEventManager.Instance.FireEvent<int>(EEventType.Event_UpgradeGuildEffect, gc_Sync_GuildBaseData.GuildLevel, null);
			GameManager.gameManager.PlayerDataPool.GuildLevel = gc_Sync_GuildBaseData.GuildLevel;
			// When the member container is null, the new level is kept only in PlayerDataPool and
			// the capital is not stored.
			if (GameManager.gameManager.GuildManager.GuildContainerForMem != null)
			{
				GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.GuildLevel = gc_Sync_GuildBaseData.GuildLevel;
				GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.Capital = gc_Sync_GuildBaseData.GuildCapital;
			}
		}
		// Runs for every DataType, including ones no block matched.
		GameManager.gameManager.UpAndRedPointManager.CheckGuild();
		CEventManager.Instance.FireEvent(EEventType.Event_UpgradeGuild, null);
	}
}
