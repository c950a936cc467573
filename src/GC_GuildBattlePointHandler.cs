/*
 * Applies guild battle scoreboard updates, choosing one branch by which optional fields the
 * message carries. A message with MaxPoint set is taken as the full scene snapshot and initialises
 * GuildBattle. Otherwise the first match among IsBegin, red base HP, blue base HP, player counts
 * and points decides a partial update. Each branch then fires events so listeners re-read the
 * battle state.
 */
using System;
using Shark;

public class GC_GuildBattlePointHandler
{
	public static void Execute(object msg)
	{
		GC_GuildBattlePoint gc_GuildBattlePoint = msg as GC_GuildBattlePoint;
		if (gc_GuildBattlePoint == null)
		{
			return;
		}
		GuildBattleData guildBattle = GameManager.gameManager.GuildManager.GuildBattle;
		// The branches are else-if in this priority order, so a message with both red and blue
		// base HP set updates only red, and counts or points that come along with HP are ignored.
		if (gc_GuildBattlePoint.MaxPointSpecified)
		{
			// In the snapshot, unset points and counts become 0, and IsBegin counts only when it
			// is both specified and true.
			guildBattle.InitGuildBattleSceneInfo(gc_GuildBattlePoint.RedPointSpecified ? gc_GuildBattlePoint.RedPoint : 0, gc_GuildBattlePoint.BluePointSpecified ? gc_GuildBattlePoint.BluePoint : 0, gc_GuildBattlePoint.MaxPoint, gc_GuildBattlePoint.RedGuild, gc_GuildBattlePoint.BlueGuild, gc_GuildBattlePoint.RedCountSpecified ? gc_GuildBattlePoint.RedCount : 0, gc_GuildBattlePoint.BlueCountSpecified ? gc_GuildBattlePoint.BlueCount : 0, gc_GuildBattlePoint.GroupList, gc_GuildBattlePoint.RedBaseHp, gc_GuildBattlePoint.BlueBaseHp, gc_GuildBattlePoint.IsBeginSpecified && gc_GuildBattlePoint.IsBegin, gc_GuildBattlePoint.EndTime);
			CEventManager.Instance.FireEvent(EEventType.Event_OpenGBRankUI, null);
			CEventManager.Instance.FireEvent(EEventType.Event_OpenGuildBattlePanel, null);
			// Read after the init, so a snapshot with IsBegin unset or false opens the countdown
			// panel.
			if (!guildBattle.IsGuildBattleBegin)
			{
				UIManager.ShowUI(UIInfo.TowerCountDownEnterPanel, null, Array.Empty<object>());
			}
		}
		else if (gc_GuildBattlePoint.IsBeginSpecified)
		{
			// This branch stores EndTime and always passes true, not the IsBegin value from the
			// message.
			guildBattle.SetGuildBattleTime(gc_GuildBattlePoint.EndTime, true);
			MessageTipManager.ShowTips(14009, Array.Empty<object>());
			CEventManager.Instance.FireEvent(EEventType.Event_GuildBattleUpdateInfo, null);
			CEventManager.Instance.FireEvent(EEventType.Event_GuildBattleTimeChange, null);
		}
		else if (gc_GuildBattlePoint.RedBaseHpSpecified)
		{
			guildBattle.SetRedHp(gc_GuildBattlePoint.RedBaseHp);
			CEventManager.Instance.FireEvent(EEventType.Event_GuildBattleUpdateInfo, null);
		}
		else if (gc_GuildBattlePoint.BlueBaseHpSpecified)
		{
			guildBattle.SetBlueHp(gc_GuildBattlePoint.BlueBaseHp);
			CEventManager.Instance.FireEvent(EEventType.Event_GuildBattleUpdateInfo, null);
		}
		else if (gc_GuildBattlePoint.RedCountSpecified || gc_GuildBattlePoint.BlueCountSpecified)
		{
			// Unlike the snapshot, a missing side is passed as -1 rather than 0; for example, a
			// message with only RedCount 12 calls SetPlayerCount(12, -1). Points below follow the
			// same rule.
			guildBattle.SetPlayerCount(gc_GuildBattlePoint.RedCountSpecified ? gc_GuildBattlePoint.RedCount : -1, gc_GuildBattlePoint.BlueCountSpecified ? gc_GuildBattlePoint.BlueCount : -1);
			CEventManager.Instance.FireEvent(EEventType.Event_GuildBattleUpdateInfo, null);
		}
		else if (gc_GuildBattlePoint.RedPointSpecified || gc_GuildBattlePoint.BluePointSpecified)
		{
			guildBattle.SetPoint(gc_GuildBattlePoint.RedPointSpecified ? gc_GuildBattlePoint.RedPoint : -1, gc_GuildBattlePoint.BluePointSpecified ? gc_GuildBattlePoint.BluePoint : -1);
			CEventManager.Instance.FireEvent(EEventType.Event_GuildBattleUpdateInfo, null);
		}
	}
}
