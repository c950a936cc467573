/*
 * Applies a server coin-sync message to the local player's currencies, one optional field at a
 * time. For each field whose Specified flag is set, the handler reads the stored amount, writes
 * the new value through SetMoney, reads it back, and uses a strictly positive difference to show a
 * money tip and add an earnings line to chat, unless the message sets m_IsNoTip. Events fired
 * along the way let open panels refresh from the shared money store. A few fields go elsewhere:
 * card score, PK value and the two XingHun points have their own stores. A local flag gathers
 * several point families so that one SoulPowerData refresh follows them, and the method ends with
 * a red-point check and an SDK dot.
 */
using System.Runtime.CompilerServices;

using Games.LogicObj;
using Shark;

/// <summary>
/// Holds only the static handler and keeps no fields, so each call works on the message plus shared
/// game singletons.
/// </summary>
public class GCSyncCoinHandler
{
	/// <summary>
	/// Handles one received sync message, passed as a plain object. Each currency block is
	/// independent and runs only when its Specified flag is set, so a message carrying one field
	/// leaves every other currency and its listeners untouched. Blocks run in a fixed order, and
	/// the shared tail (the flag2 refresh, the red-point check and the SDK dot) runs once after all
	/// of them.
	/// </summary>
	public static void Execute(object msg)
	{
		// The as-cast yields null both for a null msg and for a message of any other type.
		GC_Sync_Coin gc_Sync_Coin = msg as GC_Sync_Coin;
		// On null the method returns at once: nothing is stored, no event fires, and the final
		// red-point check and SDK dot are skipped as well.
		if (gc_Sync_Coin == null)
		{
			return;
		}
		// Fetched once up front. When it is null, money tips still appear, but every earnings chat
		// entry below is skipped, because each AddPersonMessage call sits behind a check of this
		// reference.
		Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
		// Every currency read and write below goes through this single store, so each block's
		// getter read-back sees the value its own SetMoney call has just written.
		PlayerData.MONEY money = GameManager.gameManager.PlayerDataPool.Money;
		// Baseline shared by all blocks. Each block assigns it fresh before calling SetMoney, so
		// an older block's value never leaks into a later block's difference.
		long num = 0L;
		// Each block follows one pattern: capture the old amount, write the new one, fire refresh
		// events, then tip and log only a positive gain.
		if (gc_Sync_Coin.m_BindYuanBaoSpecified)
		{
			// The gain is the read-back minus this baseline. For example, stored 100 and message
			// 150 gives a gain of 50 and a tip; a message of 80 gives -20, so no tip and no chat
			// line.
			num = money.GetMoney_BindYuanBao();
			money.SetMoney(MONEYTYPE.MONEYTYPE_BINDYUANBAO, gc_Sync_Coin.m_BindYuanBao);
			// Both events fire for any specified value, including an unchanged or lower one, so
			// listeners refresh even when no tip follows. The int sent with ChangeTabToShopMoney
			// is a per-currency id, and each currency below passes its own.
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateBindYuanBao, null);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_ChangeTabToShopMoney, 21, null);
			// Both conditions are needed: the gain must be strictly above zero and the message
			// must not ask for silence. A value equal to the stored one gives 0 and shows nothing.
			if (money.GetMoney_BindYuanBao() - num > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				// While the loot-treasure panel is open, the gain is not shown as a tip. It is
				// written into ZhuTianBaoLunShowMoneyCount instead.
				if (UIManager.GetUIByUIInfo(UIInfo.UILootTreasurePanel) == null)
				{
					// The constant 7 passed here is the same in every ShowMoneyTips call in this
					// method. Only the name, icon and amount change per currency.
					MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_BINDYUANBAO), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_BINDYUANBAO), 7, money.GetMoney_BindYuanBao() - num);
				}
				else
				{
					GameManager.gameManager.PlayerDataPool.ZhuTianBaoLunShowMoneyCount = money.GetMoney_BindYuanBao() - num;
				}
				// This sits outside the panel if/else, so the chat entry for a bound YuanBao gain
				// is added whether the gain was tipped or parked. The YuanBao branch below behaves
				// differently.
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_BINDYUANBAO, money.GetMoney_BindYuanBao() - num, null);
				}
			}
		}
		if (gc_Sync_Coin.m_YuanBaoSpecified)
		{
			// YuanBao uses the same capture-then-write pattern. Only this branch also does
			// first-recharge bookkeeping.
			num = money.GetMoney_YuanBao();
			money.SetMoney(MONEYTYPE.MONEYTYPE_YUANBAO, gc_Sync_Coin.m_YuanBao);
			// Only a positive gain enters here. The recharge stamp and the DZG refresh therefore
			// need a gain, while the four events after this block fire for every specified YuanBao
			// value.
			if (money.GetMoney_YuanBao() - num > 0L)
			{
				// The first-recharge time is stamped once. The mission data for
				// EMISSION_FIRST_RECHARGE_CPLT must be above zero and FirstRechargeTime must still
				// be zero or less. After the stamp the stored time is positive, so later gains
				// skip this. The check ignores m_IsNoTip.
				bool flag = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMISSION_FIRST_RECHARGE_CPLT) > 0;
				flag &= (GameManager.gameManager.PlayerDataPool.FirstRechargeTime <= 0L);
				if (flag)
				{
					// The stored value is the current server time multiplied by 10000L, so any
					// reader of FirstRechargeTime has to use that same scale.
					GameManager.gameManager.PlayerDataPool.FirstRechargeTime = ServerTimeHelper.CurServerTime * 10000L;
				}
				// Here the no-tip flag suppresses only the tip or the parking and the chat line.
				// The recharge stamp above and the DZG refresh below still run.
				if (!gc_Sync_Coin.m_IsNoTip)
				{
					if (UIManager.GetUIByUIInfo(UIInfo.UIFlowerPanel) != null)
					{
						GameManager.gameManager.PlayerDataPool.JuBaoPenShowMoneyCount = money.GetMoney_YuanBao() - num;
						// While the flower panel is open and a YuanBao gain arrives with tips
						// enabled, the gain is parked in JuBaoPenShowMoneyCount instead of being
						// shown, and no chat notice is added.
					}
					else
					{
						// The tip path is the only one that also logs to chat. That is why the
						// chat call is nested inside this else.
						MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_YUANBAO), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_YUANBAO), 7, money.GetMoney_YuanBao() - num);
						if (mainPlayer != null)
						{
							GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_YUANBAO, money.GetMoney_YuanBao() - num, null);
						}
					}
				}
				// The DZG draw-point event needs a positive gain and either of the two DZG panels
				// open. It fires regardless of m_IsNoTip.
				if (UIManager.GetUIByUIInfo(UIInfo.UIDZGOperatePanel) || UIManager.GetUIByUIInfo(UIInfo.UIDZGPanel))
				{
					CEventManager.Instance.FireEvent(EEventType.Event_DZGDrawPointUpdate, null);
				}
			}
			// These four fire for every specified YuanBao value, after the tip logic, so listeners
			// read the amount already stored.
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateYuanBao, null);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_ChangeTabToShopMoney, 1, null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateFindMoneyInfo, null);
			CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint, null);
		}
		if (gc_Sync_Coin.m_MoneySpecified)
		{
			// Unbound gold writes first, then fires six refresh events before the tip check, so
			// panels update even when the amount fell.
			num = money.GetMoney_Money();
			money.SetMoney(MONEYTYPE.MONEYTYPE_MONEY, gc_Sync_Coin.m_Money);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateUnBindGold, null);
			// The auction event carries the raw message value, while the wing-panel event two
			// lines down carries the store's read-back.
			CEventManager.Instance.FireEvent<long>(EEventType.Event_UpdateAuctionUnBindGold, gc_Sync_Coin.m_Money, null);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_ChangeTabToShopMoney, 0, null);
			CEventManager.Instance.FireEvent<long>(EEventType.Event_UpdateWingPanelGoldMoney, money.GetMoney_Money(), null);
			CEventManager.Instance.FireEvent(EEventType.Event_CreateGuildAddMoney, null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateFindMoneyInfo, null);
			if (money.GetMoney_Money() - num > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_MONEY), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_MONEY), 7, money.GetMoney_Money() - num);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_MONEY, money.GetMoney_Money() - num, null);
				}
			}
		}
		if (gc_Sync_Coin.m_BindMoneySpecified)
		{
			// Bound money also fires the largest set of panel refresh events, each after the
			// write.
			num = money.GetMoney_BindMoney();
			money.SetMoney(MONEYTYPE.MONEYTYPE_BINDMONEY, gc_Sync_Coin.m_BindMoney);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateBindGold, null);
			CEventManager.Instance.FireEvent<long>(EEventType.Event_UpdateWingPanelBindMoney, money.GetMoney_BindMoney(), null);
			CEventManager.Instance.FireEvent<long>(EEventType.Event_UpdateLifeSkillPanelMoney, money.GetMoney_BindMoney(), null);
			CEventManager.Instance.FireEvent<long>(EEventType.Event_UpdateQuickCompoundPanelBindMoney, money.GetMoney_BindMoney(), null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateSkillLevelUpPanelMoney, null);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_ChangeTabToShopMoney, 2, null);
			CEventManager.Instance.FireEvent(EEventType.Event_SetCuiTiMoneys, null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateFindMoneyInfo, null);
			// A bound-money change also calls OnSkillChange on the main player when one exists.
			// This happens after the events and before the tip, and runs even for an unchanged or
			// lower value.
			if (mainPlayer != null)
			{
				mainPlayer.OnSkillChange();
			}
			if (money.GetMoney_BindMoney() - num > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_BINDMONEY), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_BINDMONEY), 7, money.GetMoney_BindMoney() - num);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_BINDMONEY, money.GetMoney_BindMoney() - num, null);
				}
			}
		}
		if (gc_Sync_Coin.m_SenseSpecified)
		{
			// For Sense, UpdateSense fires before the tip check and the star-soul red-point event
			// fires after it. Both fire for any specified value.
			num = money.GetMoney_Sense();
			money.SetMoney(MONEYTYPE.MONEYTYPE_SENSE, gc_Sync_Coin.m_Sense);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateSense, null);
			if (money.GetMoney_Sense() - num > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_SENSE), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_SENSE), 7, money.GetMoney_Sense() - num);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_SENSE, money.GetMoney_Sense() - num, null);
				}
			}
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateStarSoulTabRedPoint, null);
		}
		if (gc_Sync_Coin.m_VitalitySpecified)
		{
			// Vitality fires its two events only after the tip logic, unlike most blocks, which
			// fire them first.
			num = money.GetMoney_Vitality();
			money.SetMoney(MONEYTYPE.MONEYTYPE_VITALITY, gc_Sync_Coin.m_Vitality);
			if (money.GetMoney_Vitality() - num > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_VITALITY), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_VITALITY), 7, money.GetMoney_Vitality() - num);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_VITALITY, money.GetMoney_Vitality() - num, null);
				}
			}
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateVitality, null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainVitality, null);
		}
		// Card score does not touch the money store, and this handler produces no tip or chat line
		// for it.
		if (gc_Sync_Coin.m_CardScoreSpecified)
		{
			// The value and the no-tip flag both go to CardGameData.UpdateCardScore.
			GameManager.gameManager.PlayerDataPool.CardGameData.UpdateCardScore(gc_Sync_Coin.m_CardScore, gc_Sync_Coin.m_IsNoTip);
		}
		if (gc_Sync_Coin.m_ArenaSpecified)
		{
			// Arena points fire no refresh event; they get only the store write and the optional
			// tip and chat line.
			num = money.GetMoney_Arena();
			money.SetMoney(MONEYTYPE.MONEYTYPE_ARENA, gc_Sync_Coin.m_Arena);
			if (money.GetMoney_Arena() - num > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_ARENA), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_ARENA), 7, money.GetMoney_Arena() - num);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_ARENA, money.GetMoney_Arena() - num, null);
				}
			}
		}
		if (gc_Sync_Coin.m_PvpMoneySpecified)
		{
			// The PvP value is written twice: as PvPContestData.BattleScore and into the store
			// under MONEYTYPE_PKPOINT. The gain is read back through GetMoney_Pvp.
			num = money.GetMoney_Pvp();
			GameManager.gameManager.PlayerDataPool.PvPContestData.BattleScore = gc_Sync_Coin.m_PvpMoney;
			money.SetMoney(MONEYTYPE.MONEYTYPE_PKPOINT, gc_Sync_Coin.m_PvpMoney);
			// The event carries the message value as an int, not the store's read-back.
			CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdatePvpMoney, gc_Sync_Coin.m_PvpMoney, null);
			// From here on, each block keeps its gain in a block-local num2 that is declared fresh
			// inside its own if-body, so it cannot carry over between blocks.
			long num2 = money.GetMoney_Pvp() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_PKPOINT), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_PKPOINT), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_PKPOINT, num2, null);
				}
			}
		}
		if (gc_Sync_Coin.m_ChivalrousSpecified)
		{
			// Chivalrous points fire their own refresh event and a shop-tab update with id 20.
			num = money.GetMoney_Chivalrous();
			money.SetMoney(MONEYTYPE.MONEYTYPE_CHIVALROUS, gc_Sync_Coin.m_Chivalrous);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdataChivalrousMoney, null);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_ChangeTabToShopMoney, 20, null);
			if (money.GetMoney_Chivalrous() - num > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_CHIVALROUS), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_CHIVALROUS), 7, money.GetMoney_Chivalrous() - num);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_CHIVALROUS, money.GetMoney_Chivalrous() - num, null);
				}
			}
		}
		if (gc_Sync_Coin.m_TeamMoneySpecified)
		{
			// Team money follows the same pattern with a single refresh event.
			num = money.GetMoney_TeamMoney();
			money.SetMoney(MONEYTYPE.MONEYTYPE_TEAM_MONEY, gc_Sync_Coin.m_TeamMoney);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdataTeamMoney, null);
			if (money.GetMoney_TeamMoney() - num > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_TEAM_MONEY), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_TEAM_MONEY), 7, money.GetMoney_TeamMoney() - num);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_TEAM_MONEY, money.GetMoney_TeamMoney() - num, null);
				}
			}
		}
		if (gc_Sync_Coin.m_PkValueSpecified)
		{
			// The PK value is not treated as money. It goes straight into PlayerDataPool, with no
			// tip and no chat entry.
			GameManager.gameManager.PlayerDataPool.PkValue = gc_Sync_Coin.m_PkValue;
			// A positive value queues cached event id 2, and IsContainsCurList keeps a repeated
			// sync from queuing it twice. Zero or below fires CheckPkState instead. In both cases
			// UpdatePkState fires afterwards.
			if (GameManager.gameManager.PlayerDataPool.PkValue > 0)
			{
				if (!GameManager.gameManager.FuncEventManager.IsContainsCurList(2))
				{
					GameManager.gameManager.FuncEventManager.AddCacheEventQueue(2, null);
				}
			}
			else
			{
				CEventManager.Instance.FireEvent(EEventType.Event_CheckPkState, null);
			}
			CEventManager.Instance.FireEvent(EEventType.Event_UpdatePkState, null);
		}
		if (gc_Sync_Coin.m_PetPointSpecified)
		{
			// Pet points repeat the pattern with one refresh event.
			num = money.GetMoney_PetPoint();
			money.SetMoney(MONEYTYPE.MONEYTYPE_PETPOINT, gc_Sync_Coin.m_PetPoint);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdatePetPoint, null);
			long num2 = money.GetMoney_PetPoint() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_PETPOINT), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_PETPOINT), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_PETPOINT, num2, null);
				}
			}
		}
		if (gc_Sync_Coin.m_GuildMoneySpecified)
		{
			// The write uses MONEYTYPE_GUILD, and the baseline and read-back both use
			// GetMoney_GuildContribution. The difference is only meaningful if these two refer to
			// the same slot.
			num = money.GetMoney_GuildContribution();
			money.SetMoney(MONEYTYPE.MONEYTYPE_GUILD, gc_Sync_Coin.m_GuildMoney);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuildMoney, null);
			long num2 = money.GetMoney_GuildContribution() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_GUILD), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_GUILD), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_GUILD, num2, null);
				}
			}
		}
		if (gc_Sync_Coin.m_RuneSparSpecified)
		{
			// Rune spar and rune exp each fire their own refresh event before the tip check.
			num = money.GetMoney_RuneSpar();
			money.SetMoney(MONEYTYPE.MONEYTYPE_RUNESPAR, gc_Sync_Coin.m_RuneSpar);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateRuneSpar, null);
			long num2 = money.GetMoney_RuneSpar() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_RUNESPAR), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_RUNESPAR), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_RUNESPAR, num2, null);
				}
			}
		}
		if (gc_Sync_Coin.m_RuneExpSpecified)
		{
			num = money.GetMoney_RuneExp();
			money.SetMoney(MONEYTYPE.MONEYTYPE_RUNEEXP, gc_Sync_Coin.m_RuneExp);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateRuneExp, null);
			long num2 = money.GetMoney_RuneExp() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_RUNEEXP), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_RUNEEXP), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_RUNEEXP, num2, null);
				}
			}
		}
		if (gc_Sync_Coin.m_JuHunExpSpecified)
		{
			// JuHun exp is the one currency block that also calls CheckUpAndRedPointData itself.
			num = money.GetMoney_JuHunExp();
			money.SetMoney(MONEYTYPE.MONEYTYPE_JUHUNEXP, gc_Sync_Coin.m_JuHunExp);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdataJuHunExp, null);
			long num2 = money.GetMoney_JuHunExp() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_JUHUNEXP), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_JUHUNEXP), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_JUHUNEXP, num2, null);
				}
			}
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateJuHunRedPoint, null);
			// A message carrying this field therefore runs the full red-point check twice: here
			// and once more at the end of the method.
			GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
		}
		if (gc_Sync_Coin.m_CopySceneScoreSpecified)
		{
			// Copy-scene score has a fallback baseline for when the store still holds zero.
			num = money.GetMoney_CopySceneScore();
			// When the store is empty, the mission data for EMISSION_SLAYING_LEGION becomes the
			// baseline. For example, stored 0, mission data 30 and message 50 tips 20, not 50.
			if (num == 0L)
			{
				num = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMISSION_SLAYING_LEGION);
			}
			money.SetMoney(MONEYTYPE.MONEYTYPE_CUISHAZHENJUN, gc_Sync_Coin.m_CopySceneScore);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdataCopySceneScore, null);
			// With the fallback, a message below the mission value gives a negative difference, so
			// no tip is shown even though the store rose from zero.
			long num2 = money.GetMoney_CopySceneScore() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_CUISHAZHENJUN), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_CUISHAZHENJUN), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_CUISHAZHENJUN, num2, null);
				}
			}
		}
		if (gc_Sync_Coin.m_JuHunStoneSpecified)
		{
			// JuHun stone and JuHun spar use the same pattern with separate refresh events.
			num = money.GetMoney_JuHunStone();
			money.SetMoney(MONEYTYPE.MONEYTYPE_JUHUNSTONE, gc_Sync_Coin.m_JuHunStone);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdataJuHunStone, null);
			long num2 = money.GetMoney_JuHunStone() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_JUHUNSTONE), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_JUHUNSTONE), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_JUHUNSTONE, num2, null);
				}
			}
		}
		if (gc_Sync_Coin.m_JuHunSparSpecified)
		{
			num = money.GetMoney_JuHunSpar();
			money.SetMoney(MONEYTYPE.MONEYTYPE_JUHUNSPAR, gc_Sync_Coin.m_JuHunSpar);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdataJuHunSpar, null);
			long num2 = money.GetMoney_JuHunSpar() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_JUHUNSPAR), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_JUHUNSPAR), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_JUHUNSPAR, num2, null);
				}
			}
		}
		if (gc_Sync_Coin.JiLingWuHunNewPointSpecified)
		{
			// This field's name lacks the m_ prefix, but the block works like the others.
			num = money.GetMoney_WuHunNewPoint();
			money.SetMoney(MONEYTYPE.MONEYTYPE_JILINGWUHUNPOINT, gc_Sync_Coin.JiLingWuHunNewPoint);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateWuHunNewPoint, null);
			long num2 = money.GetMoney_WuHunNewPoint() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_JILINGWUHUNPOINT), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_JILINGWUHUNPOINT), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_JILINGWUHUNPOINT, num2, null);
				}
			}
		}
		if (gc_Sync_Coin.m_WorldCupPointSpecified)
		{
			// World-cup points fire no event at all; only the store and the optional tip change.
			num = money.GetMoney_WorldCupPoint();
			money.SetMoney(MONEYTYPE.MONEYTYPE_WORLDCUPPOINT, gc_Sync_Coin.m_WorldCupPoint);
			long num2 = money.GetMoney_WorldCupPoint() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_WORLDCUPPOINT), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_WORLDCUPPOINT), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_WORLDCUPPOINT, num2, null);
				}
			}
		}
		if (gc_Sync_Coin.m_LingGongPointSpecified)
		{
			num = money.GetMoney_LingGong();
			money.SetMoney(MONEYTYPE.MONEYTYPE_LINGGONG, gc_Sync_Coin.m_LingGongPoint);
			// LingGong and LingYu both send UpdateBottomMoney with their own MONEYTYPE as the
			// argument, and both also fire UpdateFuLingMoney.
			CEventManager.Instance.FireEvent<MONEYTYPE>(EEventType.Event_UpdateBottomMoney, MONEYTYPE.MONEYTYPE_LINGGONG, null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateFuLingMoney, null);
			long num2 = money.GetMoney_LingGong() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_LINGGONG), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_LINGGONG), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_LINGGONG, num2, null);
				}
			}
		}
		if (gc_Sync_Coin.m_LingYuPointSpecified)
		{
			num = money.GetMoney_LingYu();
			money.SetMoney(MONEYTYPE.MONEYTYPE_LINGYU, gc_Sync_Coin.m_LingYuPoint);
			CEventManager.Instance.FireEvent<MONEYTYPE>(EEventType.Event_UpdateBottomMoney, MONEYTYPE.MONEYTYPE_LINGYU, null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateFuLingMoney, null);
			long num2 = money.GetMoney_LingYu() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_LINGYU), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_LINGYU), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_LINGYU, num2, null);
				}
			}
		}
		if (gc_Sync_Coin.m_LingBaoPointPurpleSpecified)
		{
			// Five blocks feed the LingBao events: purple, orange, red, gold, and
			// CangLingTelvarelShi stored as MONEYTYPE_LINGBAOPOINT_PINK. All fire the same two
			// events, so a message carrying several of these fields fires them once per field.
			num = money.GetMoney_LingBaoPointPurple();
			money.SetMoney(MONEYTYPE.MONEYTYPE_LINGBAOPOINT_PURPLE, gc_Sync_Coin.m_LingBaoPointPurple);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateLingBaoPoint, null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateLingBaoRedPoint, null);
			long num2 = money.GetMoney_LingBaoPointPurple() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_LINGBAOPOINT_PURPLE), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_LINGBAOPOINT_PURPLE), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_LINGBAOPOINT_PURPLE, num2, null);
				}
			}
		}
		if (gc_Sync_Coin.m_LingBaoPointOrangeSpecified)
		{
			num = money.GetMoney_LingBaoPointOrange();
			money.SetMoney(MONEYTYPE.MONEYTYPE_LINGBAOPOINT_ORANGE, gc_Sync_Coin.m_LingBaoPointOrange);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateLingBaoPoint, null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateLingBaoRedPoint, null);
			long num2 = money.GetMoney_LingBaoPointOrange() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_LINGBAOPOINT_ORANGE), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_LINGBAOPOINT_ORANGE), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_LINGBAOPOINT_ORANGE, num2, null);
				}
			}
		}
		if (gc_Sync_Coin.m_LingBaoPointRedSpecified)
		{
			num = money.GetMoney_LingBaoPointRed();
			money.SetMoney(MONEYTYPE.MONEYTYPE_LINGBAOPOINT_RED, gc_Sync_Coin.m_LingBaoPointRed);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateLingBaoPoint, null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateLingBaoRedPoint, null);
			long num2 = money.GetMoney_LingBaoPointRed() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_LINGBAOPOINT_RED), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_LINGBAOPOINT_RED), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_LINGBAOPOINT_RED, num2, null);
				}
			}
		}
		if (gc_Sync_Coin.m_LingBaoPointGoldSpecified)
		{
			num = money.GetMoney_LingBaoPointGold();
			money.SetMoney(MONEYTYPE.MONEYTYPE_LINGBAOPOINT_GOLD, gc_Sync_Coin.m_LingBaoPointGold);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateLingBaoPoint, null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateLingBaoRedPoint, null);
			long num2 = money.GetMoney_LingBaoPointGold() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_LINGBAOPOINT_GOLD), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_LINGBAOPOINT_GOLD), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_LINGBAOPOINT_GOLD, num2, null);
				}
			}
		}
		if (gc_Sync_Coin.CangLingTelvarelShiSpecified)
		{
			num = money.GetMoney_CangLingTelvarelShi();
			// The message field and getter are named CangLingTelvarelShi, while the store slot and
			// tip use MONEYTYPE_LINGBAOPOINT_PINK.
			money.SetMoney(MONEYTYPE.MONEYTYPE_LINGBAOPOINT_PINK, gc_Sync_Coin.CangLingTelvarelShi);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateLingBaoPoint, null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateLingBaoRedPoint, null);
			long num2 = money.GetMoney_CangLingTelvarelShi() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_LINGBAOPOINT_PINK), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_LINGBAOPOINT_PINK), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_LINGBAOPOINT_PINK, num2, null);
				}
			}
		}
		if (gc_Sync_Coin.m_JieYuanPointSpecified)
		{
			// JieYuan points follow the same pattern with one refresh event.
			num = money.GetMoney_JieYuanPoint();
			money.SetMoney(MONEYTYPE.MONEYTYPE_JIEYUANPOINT, gc_Sync_Coin.m_JieYuanPoint);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateJieYuanPoint, null);
			long num2 = money.GetMoney_JieYuanPoint() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_JIEYUANPOINT), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_JIEYUANPOINT), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_JIEYUANPOINT, num2, null);
				}
			}
		}
		// TeZhi and ZhuanTelvarel points live in XingHunData rather than the money store, so the
		// baseline and read-back come from there.
		if (gc_Sync_Coin.m_TeZhiPointSpecified)
		{
			// Baseline read from XingHunData, because the update below writes there and not into
			// the money store.
			num = GameManager.gameManager.PlayerDataPool.XingHunData.TeZhiPoint;
			GameManager.gameManager.PlayerDataPool.XingHunData.UpdateTeZhiPoint(gc_Sync_Coin.m_TeZhiPoint);
			long num2 = GameManager.gameManager.PlayerDataPool.XingHunData.TeZhiPoint - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_TEZHI), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_TEZHI), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_TEZHI, num2, null);
				}
			}
		}
		if (gc_Sync_Coin.m_ZhuanTelvarelPointSpecified)
		{
			// Same XingHunData route as TeZhi. The tip and chat line label the gain with
			// MONEYTYPE_ZHUANJING.
			num = GameManager.gameManager.PlayerDataPool.XingHunData.ZhuanTelvarelPoint;
			GameManager.gameManager.PlayerDataPool.XingHunData.UpdateZhuanTelvarelPoint(gc_Sync_Coin.m_ZhuanTelvarelPoint);
			long num2 = GameManager.gameManager.PlayerDataPool.XingHunData.ZhuanTelvarelPoint - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_ZHUANJING), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_ZHUANJING), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_ZHUANJING, num2, null);
				}
			}
		}
		if (gc_Sync_Coin.m_GongChengPointSpecified)
		{
			// The GongCheng through Battlefield blocks differ only in getter, MONEYTYPE and the id
			// passed to ChangeTabToShopMoney. None of them fires a currency-specific refresh
			// event.
			num = money.GetMoney_GongChengPoint();
			money.SetMoney(MONEYTYPE.MONEYTYPE_GONGCHENGPOINT, gc_Sync_Coin.m_GongChengPoint);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_ChangeTabToShopMoney, 37, null);
			long num2 = money.GetMoney_GongChengPoint() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_GONGCHENGPOINT), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_GONGCHENGPOINT), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_GONGCHENGPOINT, num2, null);
				}
			}
		}
		if (gc_Sync_Coin.m_ChiJiPointSpecified)
		{
			num = money.GetMoney_ChiJiPoint();
			money.SetMoney(MONEYTYPE.MONEYTYPE_CHIJIPOINT, gc_Sync_Coin.m_ChiJiPoint);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_ChangeTabToShopMoney, 38, null);
			long num2 = money.GetMoney_ChiJiPoint() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_CHIJIPOINT), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_CHIJIPOINT), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_CHIJIPOINT, num2, null);
				}
			}
		}
		if (gc_Sync_Coin.m_ShiLiShopSpecified)
		{
			// The ShiLiShop field is stored under MONEYTYPE_GUILDPOINT and read back through
			// GetMoney_GuildPoint.
			num = money.GetMoney_GuildPoint();
			money.SetMoney(MONEYTYPE.MONEYTYPE_GUILDPOINT, gc_Sync_Coin.m_ShiLiShop);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_ChangeTabToShopMoney, 40, null);
			long num2 = money.GetMoney_GuildPoint() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_GUILDPOINT), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_GUILDPOINT), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_GUILDPOINT, num2, null);
				}
			}
		}
		if (gc_Sync_Coin.ShenKuMoneySpecified)
		{
			// ShenKu points use shop-tab id 64 and the same tip path.
			num = money.GetMoney_ShenKuPoint();
			money.SetMoney(MONEYTYPE.MONEYTYPE_SHENKUPOINT, gc_Sync_Coin.ShenKuMoney);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_ChangeTabToShopMoney, 64, null);
			long num2 = money.GetMoney_ShenKuPoint() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_SHENKUPOINT), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_SHENKUPOINT), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_SHENKUPOINT, num2, null);
				}
			}
		}
		if (gc_Sync_Coin.m_BossMoneySpecified)
		{
			// Boss money is read through GetMoney_HomeBoss and stored under MONEYTYPE_BOSSMONEY.
			num = money.GetMoney_HomeBoss();
			money.SetMoney(MONEYTYPE.MONEYTYPE_BOSSMONEY, gc_Sync_Coin.m_BossMoney);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_ChangeTabToShopMoney, 41, null);
			long num2 = money.GetMoney_HomeBoss() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_BOSSMONEY), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_BOSSMONEY), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_BOSSMONEY, num2, null);
				}
			}
		}
		if (gc_Sync_Coin.m_YiLuoZhanTelvarelPointSpecified)
		{
			num = money.GetMoney_YiLuoZhanTelvarelPoint();
			money.SetMoney(MONEYTYPE.MONEYTYPE_YILUOZHANJINGPOINT, gc_Sync_Coin.m_YiLuoZhanTelvarelPoint);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_ChangeTabToShopMoney, 39, null);
			long num2 = money.GetMoney_YiLuoZhanTelvarelPoint() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_YILUOZHANJINGPOINT), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_YILUOZHANJINGPOINT), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_YILUOZHANJINGPOINT, num2, null);
				}
			}
		}
		if (gc_Sync_Coin.m_ZhanJiaMoneySpecified)
		{
			num = money.GetMoney_ZhanJiaMoney();
			money.SetMoney(MONEYTYPE.MONEYTYPE_ZHANJIAMONEY, gc_Sync_Coin.m_ZhanJiaMoney);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_ChangeTabToShopMoney, 42, null);
			long num2 = money.GetMoney_ZhanJiaMoney() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_ZHANJIAMONEY), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_ZHANJIAMONEY), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_ZHANJIAMONEY, num2, null);
				}
			}
		}
		if (gc_Sync_Coin.m_BattlefieldMoneySpecified)
		{
			num = money.GetMoney_BattlefieldMoney();
			money.SetMoney(MONEYTYPE.MONEYTYPE_BATTLEFIELDMONEY, gc_Sync_Coin.m_BattlefieldMoney);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_ChangeTabToShopMoney, 46, null);
			long num2 = money.GetMoney_BattlefieldMoney() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_BATTLEFIELDMONEY), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_BATTLEFIELDMONEY), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_BATTLEFIELDMONEY, num2, null);
				}
			}
		}
		// Records whether any soul-power, XianYuZhiYi, JiLing or ShenYu field arrived. It is set
		// whether or not the value rose, so the shared refresh at the end runs once even when
		// several of these fields come together.
		bool flag2 = false;
		if (gc_Sync_Coin.m_SoulPowerGoldSpecified)
		{
			// The five soul-power elements (gold, wood, water, fire and soil) each fire their own
			// update event and then set flag2.
			num = money.GetMoney_SoulPowerGold();
			money.SetMoney(MONEYTYPE.MONEYTYPE_SOULPOWERGOLD, gc_Sync_Coin.m_SoulPowerGold);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateSoulPowerGold, null);
			long num2 = money.GetMoney_SoulPowerGold() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_SOULPOWERGOLD), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_SOULPOWERGOLD), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_SOULPOWERGOLD, num2, null);
				}
			}
			flag2 = true;
		}
		if (gc_Sync_Coin.m_SoulPowerWoodSpecified)
		{
			num = money.GetMoney_SoulPowerWood();
			money.SetMoney(MONEYTYPE.MONEYTYPE_SOULPOWERWOOD, gc_Sync_Coin.m_SoulPowerWood);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateSoulPowerWood, null);
			long num2 = money.GetMoney_SoulPowerWood() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_SOULPOWERWOOD), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_SOULPOWERWOOD), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_SOULPOWERWOOD, num2, null);
				}
			}
			flag2 = true;
		}
		if (gc_Sync_Coin.m_SoulPowerWaterSpecified)
		{
			num = money.GetMoney_SoulPowerWater();
			money.SetMoney(MONEYTYPE.MONEYTYPE_SOULPOWERWATER, gc_Sync_Coin.m_SoulPowerWater);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateSoulPowerWater, null);
			long num2 = money.GetMoney_SoulPowerWater() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_SOULPOWERWATER), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_SOULPOWERWATER), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_SOULPOWERWATER, num2, null);
				}
			}
			flag2 = true;
		}
		if (gc_Sync_Coin.m_SoulPowerFireSpecified)
		{
			num = money.GetMoney_SoulPowerFire();
			money.SetMoney(MONEYTYPE.MONEYTYPE_SOULPOWERFIRE, gc_Sync_Coin.m_SoulPowerFire);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateSoulPowerFire, null);
			long num2 = money.GetMoney_SoulPowerFire() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_SOULPOWERFIRE), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_SOULPOWERFIRE), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_SOULPOWERFIRE, num2, null);
				}
			}
			flag2 = true;
		}
		if (gc_Sync_Coin.m_SoulPowerSoilSpecified)
		{
			num = money.GetMoney_SoulPowerSoil();
			money.SetMoney(MONEYTYPE.MONEYTYPE_SOULPOWERSOIL, gc_Sync_Coin.m_SoulPowerSoil);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateSoulPowerSoil, null);
			long num2 = money.GetMoney_SoulPowerSoil() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_SOULPOWERSOIL), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_SOULPOWERSOIL), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_SOULPOWERSOIL, num2, null);
				}
			}
			flag2 = true;
		}
		if (gc_Sync_Coin.m_XianYuZhiYi1Specified)
		{
			// XianYuZhiYi blocks compare before writing, taking the gain straight from the message
			// and the stored value. They show a text tip by id instead of a money tip, ignore
			// m_IsNoTip, and add no chat entry. For example, stored 3 and message 5 shows the tip
			// with argument 2.
			if (money.GetXianYuZhiYi1() < gc_Sync_Coin.m_XianYuZhiYi1)
			{
				MessageTipManager.ShowTips(1190039, new object[]
				{
					gc_Sync_Coin.m_XianYuZhiYi1 - money.GetXianYuZhiYi1()
				});
			}
			// The write must stay after the comparison. Writing first would make the stored value
			// equal the message, and the tip could never show.
			money.SetMoney(MONEYTYPE.MONEYTYPE_XIANYUZHIYI1, gc_Sync_Coin.m_XianYuZhiYi1);
			flag2 = true;
		}
		if (gc_Sync_Coin.m_XianYuZhiYi2Specified)
		{
			if (money.GetXianYuZhiYi2() < gc_Sync_Coin.m_XianYuZhiYi2)
			{
				MessageTipManager.ShowTips(1190040, new object[]
				{
					gc_Sync_Coin.m_XianYuZhiYi2 - money.GetXianYuZhiYi2()
				});
			}
			money.SetMoney(MONEYTYPE.MONEYTYPE_XIANYUZHIYI2, gc_Sync_Coin.m_XianYuZhiYi2);
			flag2 = true;
		}
		if (gc_Sync_Coin.m_XianYuZhiYi3Specified)
		{
			if (money.GetXianYuZhiYi3() < gc_Sync_Coin.m_XianYuZhiYi3)
			{
				MessageTipManager.ShowTips(1190041, new object[]
				{
					gc_Sync_Coin.m_XianYuZhiYi3 - money.GetXianYuZhiYi3()
				});
			}
			money.SetMoney(MONEYTYPE.MONEYTYPE_XIANYUZHIYI3, gc_Sync_Coin.m_XianYuZhiYi3);
			flag2 = true;
		}
		if (gc_Sync_Coin.m_XianYuZhiYi4Specified)
		{
			if (money.GetXianYuZhiYi4() < gc_Sync_Coin.m_XianYuZhiYi4)
			{
				MessageTipManager.ShowTips(1190042, new object[]
				{
					gc_Sync_Coin.m_XianYuZhiYi4 - money.GetXianYuZhiYi4()
				});
			}
			money.SetMoney(MONEYTYPE.MONEYTYPE_XIANYUZHIYI4, gc_Sync_Coin.m_XianYuZhiYi4);
			flag2 = true;
		}
		if (gc_Sync_Coin.m_JiLingWuHunLevelUpPointSpecified)
		{
			// The JiLing getters lack the GetMoney_ prefix, but they follow the same baseline and
			// read-back pattern and set flag2.
			num = money.JLWuHunLevelUp();
			money.SetMoney(MONEYTYPE.JILINGWUHUNLEVELUPPOINT, gc_Sync_Coin.m_JiLingWuHunLevelUpPoint);
			long num2 = money.JLWuHunLevelUp() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.JILINGWUHUNLEVELUPPOINT), Utils.GetMoneyIcon(MONEYTYPE.JILINGWUHUNLEVELUPPOINT), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.JILINGWUHUNLEVELUPPOINT, num2, null);
				}
			}
			flag2 = true;
		}
		if (gc_Sync_Coin.m_JiLingWuHunNingHunPointSpecified)
		{
			num = money.JLWuHunNingHun();
			money.SetMoney(MONEYTYPE.JILINGWUHUNNINGHUNPOINT, gc_Sync_Coin.m_JiLingWuHunNingHunPoint);
			long num2 = money.JLWuHunNingHun() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.JILINGWUHUNNINGHUNPOINT), Utils.GetMoneyIcon(MONEYTYPE.JILINGWUHUNNINGHUNPOINT), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.JILINGWUHUNNINGHUNPOINT, num2, null);
				}
			}
			flag2 = true;
		}
		if (gc_Sync_Coin.m_JiLingQiLingWuQiSpecified)
		{
			num = money.JLQiLingWeapon();
			money.SetMoney(MONEYTYPE.JILINGQILINGWUQIPOINT, gc_Sync_Coin.m_JiLingQiLingWuQi);
			// The three QiLing blocks each fire the shared decompose event, then QiLingMoney with
			// 1, 2 or 3 to say which of the three changed.
			CEventManager.Instance.FireEvent(EEventType.Event_JLUpdateQiLingDecompose, null);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_JLUpdateQiLingMoney, 1, null);
			long num2 = money.JLQiLingWeapon() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.JILINGQILINGWUQIPOINT), Utils.GetMoneyIcon(MONEYTYPE.JILINGQILINGWUQIPOINT), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.JILINGQILINGWUQIPOINT, num2, null);
				}
			}
			flag2 = true;
		}
		if (gc_Sync_Coin.m_JiLingQiLingFangJuSpecified)
		{
			num = money.JLQiLingArmor();
			money.SetMoney(MONEYTYPE.JILINGQILINGFANGJUPOINT, gc_Sync_Coin.m_JiLingQiLingFangJu);
			CEventManager.Instance.FireEvent(EEventType.Event_JLUpdateQiLingDecompose, null);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_JLUpdateQiLingMoney, 2, null);
			long num2 = money.JLQiLingArmor() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.JILINGQILINGFANGJUPOINT), Utils.GetMoneyIcon(MONEYTYPE.JILINGQILINGFANGJUPOINT), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.JILINGQILINGFANGJUPOINT, num2, null);
				}
			}
			flag2 = true;
		}
		if (gc_Sync_Coin.m_JiLingQiLingShouShiSpecified)
		{
			num = money.JLQiLingJew();
			money.SetMoney(MONEYTYPE.JILINGQILINGSHOUSHIPOINT, gc_Sync_Coin.m_JiLingQiLingShouShi);
			CEventManager.Instance.FireEvent(EEventType.Event_JLUpdateQiLingDecompose, null);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_JLUpdateQiLingMoney, 3, null);
			long num2 = money.JLQiLingJew() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.JILINGQILINGSHOUSHIPOINT), Utils.GetMoneyIcon(MONEYTYPE.JILINGQILINGSHOUSHIPOINT), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.JILINGQILINGSHOUSHIPOINT, num2, null);
				}
			}
			flag2 = true;
		}
		if (gc_Sync_Coin.m_JiLingDestinySpecified)
		{
			// Destiny points fire the TianMing decompose and money events before the tip check.
			num = money.JLJiLingDestiny();
			money.SetMoney(MONEYTYPE.JILINGDESTINYPOINT, gc_Sync_Coin.m_JiLingDestiny);
			CEventManager.Instance.FireEvent(EEventType.Event_JLUpdateTianMingDecompose, null);
			CEventManager.Instance.FireEvent(EEventType.Event_JLUpdateTianmingMoney, null);
			long num2 = money.JLJiLingDestiny() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.JILINGDESTINYPOINT), Utils.GetMoneyIcon(MONEYTYPE.JILINGDESTINYPOINT), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.JILINGDESTINYPOINT, num2, null);
				}
			}
			flag2 = true;
		}
		if (gc_Sync_Coin.m_JiLingTelvarelJieSpecified)
		{
			// JingJie points fire no event; only flag2 marks them for the shared refresh.
			num = money.JLTelvarelJie();
			money.SetMoney(MONEYTYPE.JILINGJINGJIEPOINT, gc_Sync_Coin.m_JiLingTelvarelJie);
			long num2 = money.JLTelvarelJie() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.JILINGJINGJIEPOINT), Utils.GetMoneyIcon(MONEYTYPE.JILINGJINGJIEPOINT), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.JILINGJINGJIEPOINT, num2, null);
				}
			}
			flag2 = true;
		}
		if (gc_Sync_Coin.ShenZhuangPointSpecified)
		{
			// ShenZhuang points do not set flag2. The message value goes both to the store and to
			// ShenZhuangData.AddPointData.
			num = money.GetMoney_ShenZhuangFenJieMoney();
			money.SetMoney(MONEYTYPE.MONEYTYPE_SHENZHANGFENJIEPOINT, gc_Sync_Coin.ShenZhuangPoint);
			GameManager.gameManager.PlayerDataPool.ShenZhuangData.AddPointData(gc_Sync_Coin.ShenZhuangPoint);
			long num2 = money.GetMoney_ShenZhuangFenJieMoney() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_SHENZHANGFENJIEPOINT), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_SHENZHANGFENJIEPOINT), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_SHENZHANGFENJIEPOINT, num2, null);
					// This event fires only inside the gain branch with a main player present, so
					// an unchanged value, a drop or a silent message does not raise it.
					CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenZhuangPoint, null);
				}
			}
		}
		if (gc_Sync_Coin.ShenYuMoneySpecified)
		{
			// ShenYu updates shop-tab id 66 and sets flag2 like the soul-power families.
			num = money.ShenYuMoney();
			money.SetMoney(MONEYTYPE.MONEYTYPE_SHENYU, gc_Sync_Coin.ShenYuMoney);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_ChangeTabToShopMoney, 66, null);
			long num2 = money.ShenYuMoney() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_SHENYU), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_SHENYU), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_SHENYU, num2, null);
				}
			}
			flag2 = true;
		}
		if (gc_Sync_Coin.OldGodItemPointSpecified)
		{
			num = money.GetMoney_OldGodItemPoint();
			money.SetMoney(MONEYTYPE.MONEYTYPE_OLDGODITEMPOINT, gc_Sync_Coin.OldGodItemPoint);
			// CheckGuShenRedPoint runs right after the write and before the event, so the red
			// point is computed from the new amount. Both OldGod point blocks do this.
			GameManager.gameManager.UpAndRedPointManager.CheckGuShenRedPoint();
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuShenPoint, null);
			long num2 = money.GetMoney_OldGodItemPoint() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_OLDGODITEMPOINT), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_OLDGODITEMPOINT), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_OLDGODITEMPOINT, num2, null);
				}
			}
		}
		if (gc_Sync_Coin.OldGodDiamondPointSpecified)
		{
			num = money.GetMoney_OldGodDiamondPoint();
			money.SetMoney(MONEYTYPE.MONEYTYPE_OLDGODDIAMONDPOINT, gc_Sync_Coin.OldGodDiamondPoint);
			GameManager.gameManager.UpAndRedPointManager.CheckGuShenRedPoint();
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuShenPoint, null);
			long num2 = money.GetMoney_OldGodDiamondPoint() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_OLDGODDIAMONDPOINT), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_OLDGODDIAMONDPOINT), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_OLDGODDIAMONDPOINT, num2, null);
				}
			}
		}
		if (gc_Sync_Coin.PrayPointSpecified)
		{
			num = money.GetMoney_PrayPoint();
			money.SetMoney(MONEYTYPE.MONEYTYPE_PRAYPOINT, gc_Sync_Coin.PrayPoint);
			// Pray points use the same order: write, red-point check, then event.
			GameManager.gameManager.UpAndRedPointManager.CheckActivityPrayRedPoint();
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateActivityPrayPoint, null);
			long num2 = money.GetMoney_PrayPoint() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_PRAYPOINT), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_PRAYPOINT), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_PRAYPOINT, num2, null);
				}
			}
		}
		// This block fires its two events only; no TianYu value from the message is written here.
		if (gc_Sync_Coin.TianYuMoneySpecified)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateTianYu, null);
			CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint, null);
		}
		if (gc_Sync_Coin.VoucherLimitSpecified)
		{
			// Voucher limit follows the standard pattern with UpdateRealPayVoucher as its refresh.
			num = money.GetMoney_VoucherLimit();
			money.SetMoney(MONEYTYPE.MONEYTYPE_VOUCHERLIMIT, gc_Sync_Coin.VoucherLimit);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateRealPayVoucher, null);
			long num2 = money.GetMoney_VoucherLimit() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_VOUCHERLIMIT), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_VOUCHERLIMIT), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_VOUCHERLIMIT, num2, null);
				}
			}
		}
		if (gc_Sync_Coin.MoYuPointSpecified)
		{
			// MoYu points fire a refresh event and update shop-tab id 84 before the tip check.
			num = money.GetMoney_MoYuPoint();
			money.SetMoney(MONEYTYPE.MONEYTYPE_MOYUPOINT, gc_Sync_Coin.MoYuPoint);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateMoYuPoint, null);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_ChangeTabToShopMoney, 84, null);
			long num2 = money.GetMoney_MoYuPoint() - num;
			if (num2 > 0L && !gc_Sync_Coin.m_IsNoTip)
			{
				MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_MOYUPOINT), Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_MOYUPOINT), 7, num2);
				if (mainPlayer != null)
				{
					GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.EST_Earnings, MONEYTYPE.MONEYTYPE_MOYUPOINT, num2, null);
				}
			}
		}
		// Runs after every flagged block, so SoulPowerData rebuilds its red-point dictionary once
		// from all updated values. The decompose-success event fires after that rebuild.
		if (flag2)
		{
			GameManager.gameManager.PlayerDataPool.SoulPowerData.UpdataRedPointDic();
			CEventManager.Instance.FireEvent(EEventType.Event_SoulPowerDecomposeSuccess, null);
		}
		// This runs once per handled message, after all stores, so red points reflect the final
		// state. It is skipped only by the early return.
		GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
		// Marks each handled message with one SDK event named EVENT_SYNC_COIN. Because it is the
		// last step, a null or mistyped message never reaches it.
		SdkEvent.Dot("EVENT_SYNC_COIN");
	}
}
