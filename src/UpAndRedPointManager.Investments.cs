/*
 * Works out whether the game's notification badges should show for guild, wing, equipment, avatar,
 * investment, monthly-card, draw and recharge features, using the player data pool, packed integer
 * mission values and table rows. The void Check methods put their result into the manager's badge
 * sets through AddOtherRedPoint/DelOtherRedPoint or AddUpAndRedPoint/DelUpAndRedPoint, and most
 * then fire Event_UpdateBottomMenuRedPoint so the bottom menu redraws. The bool methods only
 * report, leaving display to callers. Several checks compare a stored stamp with
 * TimeCheckHelp.CheckRefreshTime so that counters from an earlier period count as reset. Reward
 * records keep one bit per index, and a clear bit counts as still available. The investment checks
 * also set open flags on the player data pool and fire Event_CheckChongZhoRedPoint the first time
 * they see a purchase state, so calling them changes state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Games.GlobeDefine;
using Games.Item;
using Shark;
using UnityEngine;

public partial class UpAndRedPointManager
{
	/// <summary>
	/// Sub-checks run only when GuildId is at least 1; without a guild the flag stays false and the
	/// guild badge is removed. Any one sub-check is enough to raise it.
	/// </summary>
	public void CheckGuild()
	{
		bool flag = false;
		if (GameManager.gameManager.PlayerDataPool.GuildId >= 1L)
        {
			int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_EMDID_GuildSignCount);
			// A stored sign-in value that differs from what CheckRefreshTime returns for the daily
			// refresh raises the badge.
			int num = TimeCheckHelp.CheckRefreshTime(missionDataById, ERefreshType.ERefreshType_Day);
			if (missionDataById != num)
			{
				flag = true;
			}
			if (GuildInfoPanel.GuildUpgradeRedPoint())
			{
				flag = true;
			}
			if (GuildLuckyPacketUI.CheckGuildLuckyPacketAlert() || GuildLuckyPacketUI.CheckGlobalLuckyPacketAlert())
			{
				flag = true;
			}
			if (GuildBlessPanel.CheckGuildBlessAlert())
			{
				flag = true;
			}
			if (GuildFormationUpgradeUI.CheckGuildFormationAlert())
			{
				flag = true;
			}
			if (GuildBossUI.CheckGuildDonationAlert())
			{
				flag = true;
			}
			// Member alerts count only for players whose GuildPosition is below 3.
			if (GameManager.Instance.PlayerDataPool.GuildPosition < 3)
			{
				if (GameManager.gameManager.PlayerDataPool.GuildAlert.MemberAlert)
				{
					flag = true;
				}
			}
		}
		if (flag)
		{
			this.AddOtherRedPoint(ETopLeftRedPointType.Type_Guild);
		}
		else
		{
			this.DelOtherRedPoint(ETopLeftRedPointType.Type_Guild);
		}
		// Fired on every call, including the no-guild case, so the bottom menu always picks up the
		// new state.
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint, null);
	}

	/// <summary>
	/// Uses the same formation check as CheckGuild, but toggles the up-and-red-point set rather
	/// than the top-left set.
	/// </summary>
	public void CheckZhanZhen()
	{
		if (GuildFormationUpgradeUI.CheckGuildFormationAlert())
		{
			this.AddUpAndRedPoint(EUpAndRedPointType.Type_ShiLiZhanZhen);
		}
		else
		{
			this.DelUpAndRedPoint(EUpAndRedPointType.Type_ShiLiZhanZhen);
		}
	}

	public void CheckWing()
	{
		// If function bit 10 is off, returns without touching the badge or firing the event, so
		// any earlier wing badge state is left as it was.
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 10))
		{
			return;
		}
		bool flag = GameManager.gameManager.PlayerDataPool.m_wingData.CheckUnLockWingBtnHint();
		bool flag2 = GameManager.gameManager.PlayerDataPool.m_wingData.CheckWingBreakBtnHint();
		bool flag3 = GameManager.gameManager.PlayerDataPool.m_PetSoulStoneData.CanShowRedPoint(4);
		// Runs before the wing decision whatever the flags are. Its own result is not part of the
		// condition below.
		this.CheckWingLevelUp();
		if (flag || flag2 || flag3)
		{
			this.AddOtherRedPoint(ETopLeftRedPointType.Type_Wing);
		}
		else
		{
			this.DelOtherRedPoint(ETopLeftRedPointType.Type_Wing);
		}
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint, null);
	}

	public void UpdateEquipRedPoint()
	{
		// The equip badge is raised while something can be strengthened or recast. It is cleared
		// by CheckEquipRedPoint, which also weighs inlay, fusion and the other equip checks.
		if (this.IsStrengthenRedPoint() || this.IsXiLianRedPoint())
		{
			this.AddOtherRedPoint(ETopLeftRedPointType.Type_Equip);
		}
	}

	/// <summary>
	/// Returns true at the first equipped item that can be strengthened. The item's slot must lie
	/// in 0..15, and the strengthen row id is slot*1000 plus that slot's current level (slot 3 at
	/// level 12 gives row 3012). Its required grade must not exceed the item's JieLvl, and the
	/// player needs enough of the row's MoneyType.
	/// </summary>
	public bool IsStrengthenRedPoint()
	{
		bool result;
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 31))
		{
			result = false;
		}
		else
		{
			List<CItem> list = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
			for (int i = 0; i < list.Count; i++)
			{
				int equipComponetByGuId = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(list[i].ItemGuid);
				// Skips items with no valid slot. This also keeps the EquipStrengthenLvl lookup
				// below in range.
				if (equipComponetByGuId <= -1 || equipComponetByGuId >= 16)
				{
					continue;
				}
				// No table row for the slot and level pair means nothing further to strengthen, so
				// the item is skipped.
				Tab_EquipSlotStrengthen dataById = DataInstance<Tab_EquipSlotStrengthen>.Instance.GetDataById(equipComponetByGuId * 1000 + GameManager.gameManager.PlayerDataPool.EquipStrengthenLvl[equipComponetByGuId]);
				if (dataById == null)
				{
					continue;
				}
				// Quality below 5 is measured against LowEquipNeedLevel, and higher quality
				// against HighEquipNeedLevel.
				if (list[i].GetCommonItemTab.Quality < 5)
				{
					if (!(dataById.LowEquipNeedLevel > list[i].GetEquipAttrTab.JieLvl))
					{
						long moneyByType = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(dataById.MoneyType);
						// Money must reach a floor of max(1,000,000, (Level-50)*20000) before the
						// row's own cost is considered. At level 80 the floor stays at 1,000,000
						// because 30*20000 is only 600,000. At level 120 it becomes 1,400,000.
						if (!(moneyByType < Mathf.Max(1000000, (GameManager.gameManager.PlayerDataPool.AttrData.Level - 50) * 20000)))
						{
							if (moneyByType >= dataById.MoneyNum)
							{
								return true;
							}
						}
					}
				}
				else
				{
					if (!(dataById.HighEquipNeedLevel > list[i].GetEquipAttrTab.JieLvl))
					{
						long moneyByType2 = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(dataById.MoneyType);
						if (!(moneyByType2 < Mathf.Max(1000000, (GameManager.gameManager.PlayerDataPool.AttrData.Level - 50) * 20000)))
						{
							if (moneyByType2 >= dataById.MoneyNum)
							{
								return true;
							}
						}
					}
				}
			}
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Returns true at the first equipped item in a slot below 10 that has a recast available. An
	/// item qualifies if it has the required material, a free recast, or an unused first recast
	/// once its unlock level is met.
	/// </summary>
	public bool IsXiLianRedPoint()
	{
		bool result;
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 27))
		{
			result = false;
		}
		else
		{
			List<CItem> itemList = GameManager.gameManager.PlayerDataPool.m_oEquipPack.m_Items;
			int i = 0;
			while (i < itemList.Count)
			{
				int equipComponetByGuId = GameManager.gameManager.PlayerDataPool.m_oEquipPack.GetEquipComponetByGuId(itemList[i].ItemGuid);
				// Only slots below 10 take part, because each one maps onto its own mission value
				// (788+slot) and function row (71+slot).
				if (!(equipComponetByGuId >= 10))
				{
					int num = 0;
					int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(788 + equipComponetByGuId));
					// Counts the set bits among bits 0..3 of the slot's mission value; that count,
					// 0 to 4, is the recast row id. With bits 0 and 2 set the count is 2, so row 2
					// is read.
					for (int j = 0; j < 4; j++)
					{
						if (BitOperator.GetBitFlag(missionDataById, j))
						{
							num++;
						}
					}
					Tab_EquipRecast dataById = DataInstance<Tab_EquipRecast>.Instance.GetDataById(num);
					// An item whose slot has no function row is skipped entirely.
					if (DataInstance<Tab_FunctionBase>.Instance.GetDataById(equipComponetByGuId + 71) != null)
					{
						// flag4 is whether the player's level reaches the slot's unlock level.
						// bitFlag2 is the slot's bit in the FirstRecast record.
						bool flag4 = DataInstance<Tab_FunctionBase>.Instance.GetDataById(equipComponetByGuId + 71).UnlockParam <= GameManager.gameManager.PlayerDataPool.m_AttrData.m_nLevel;
						bool bitFlag2 = BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_FirstRecast), equipComponetByGuId);
						if (dataById != null)
						{
							// Any of three conditions raises the badge. The backpack holds
							// MustItemNum of MustItemId, the low two digits of RecastFreeTimes are
							// above zero, or the slot is unlocked but its first-recast bit is
							// still clear.
							if ((GameManager.gameManager.PlayerDataPool.m_oBackPack.GetItemCountByDataId(dataById.MustItemId) >= dataById.MustItemNum || GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_RecastFreeTimes) % 100 > 0) || (!bitFlag2 && flag4))
							{
								return true;
							}
							int missionDataById2 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_RecastFreeTimes);
							// RecastFreeTimes packs a day stamp above the low two digits. A stamp
							// that differs from the current daily refresh counts as a reset to 3
							// free recasts. With 45602, stamp 456 is checked and 2 is the count.
							// Since a positive count already returned above, only the stale-day
							// case can return here.
							int num2 = TimeCheckHelp.CheckRefreshTime(missionDataById2 / 100, ERefreshType.ERefreshType_Day);
							int num3;
							if (missionDataById2 / 100 != num2)
							{
								num3 = 3;
							}
							else
							{
								num3 = missionDataById2 % 100;
							}
							int num4 = num3;
							if (num4 > 0)
							{
								return true;
							}
						}
					}
				}
				i++;
			}
			result = false;
		}
		return result;
	}

	/// <summary>
	/// True when any item id listed in any GodWeaponBase row has 10 or more copies in the backpack.
	/// The loops keep scanning after a match, but the result only ever moves to true. A null table
	/// list gives false.
	/// </summary>
	public bool UpdateGodEngineryRedPoint()
	{
		bool result = false;
		List<Tab_GodWeaponBase> listData = DataInstance<Tab_GodWeaponBase>.Instance.ListData;
		if (listData != null)
		{
			for (int i = 0; i < listData.Count; i++)
			{
				Tab_GodWeaponBase tab_GodWeaponBase = listData[i];
				for (int j = 0; j < tab_GodWeaponBase.ItemIDList.Count; j++)
				{
					if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tab_GodWeaponBase.ItemIDList[j]) >= 10)
					{
						result = true;
					}
				}
			}
		}
		return result;
	}

	/// <summary>
	/// VIPRecord packs a weekly stamp above the low two digits and the last VIP level handled in
	/// them. The badge is hidden only when that stamp has reached the current weekly refresh value
	/// and the stored level has reached the current VIP level. Stored 5207 against stamp 52 at VIP
	/// 8 still shows, because 7 is less than 8.
	/// </summary>
	public bool CheckVipGiftRedPoint()
	{
		int vipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
		bool result;
		if (vipLvl <= 0)
		{
			result = false;
		}
		else
		{
			int num = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.ERefreshType_Week_6);
			int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_VIPRecord);
			int num2 = missionDataById / 100;
			int num3 = missionDataById % 100;
			bool flag2 = vipLvl > 0;
			if (flag2)
			{
				if (num2 >= num && num3 >= vipLvl)
				{
					flag2 = false;
				}
			}
			result = flag2;
		}
		return result;
	}

	/// <summary>
	/// Needs VIP level 4 or more. Owners of the investment get a badge only when the bit at
	/// GetDayTags is clear in InvestTags, so a day tag outside 0..6 never shows one. Non-owners see
	/// it until GameManager.FirstVipInvestRedPoint is set.
	/// </summary>
	public bool CheckVipInvcestRedPoint()
	{
		bool result;
		if (GameManager.gameManager.PlayerDataPool.VipLvl < 4)
		{
			result = false;
		}
		else
		{
			VIPInvestData vipinvestData = GameManager.gameManager.PlayerDataPool.VIPInvestData;
			bool flag2 = false;
			if (vipinvestData.IsHaveVIPInvest())
			{
				int investTags = vipinvestData.InvestTags;
				int dayTags = vipinvestData.GetDayTags();
				for (int i = 0; i < 7; i++)
				{
					if (!BitOperator.GetBitFlag(investTags, i))
					{
						if (i == dayTags)
						{
							flag2 = true;
						}
					}
				}
			}
			else
			{
				if (!GameManager.FirstVipInvestRedPoint)
				{
					flag2 = true;
				}
			}
			result = flag2;
		}
		return result;
	}

	/// <summary>
	/// Same day-bit test as the VIP investment, with no VIP gate. A player without the investment
	/// never gets a badge.
	/// </summary>
	public bool CheckRealPayInvcestRedPoint()
	{
		RealPayInvestData realPayInvestData = GameManager.gameManager.PlayerDataPool.RealPayInvestData;
		bool flag = false;
		if (realPayInvestData.IsHaveRealPayInvest())
		{
			int investTags = realPayInvestData.InvestTags;
			int dayTags = realPayInvestData.GetDayTags();
			for (int i = 0; i < 7; i++)
			{
				if (!BitOperator.GetBitFlag(investTags, i))
				{
					if (i == dayTags)
					{
						flag = true;
					}
				}
			}
		}
		return flag;
	}

	/// <summary>
	/// The start date is packed as year-minus-2000, month and day in base-100 digits. For example,
	/// 240315 reads as 2024-03-15. If the month is outside 1..12, as with 0, the date stays at
	/// 0001-01-01, so the elapsed days are far over 30.
	/// </summary>
	public bool CheckYueKaRedPoint()
	{
		int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_YueKaBegintime);
		DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
		int num = curDateTime.Year % 100 * 10000 + curDateTime.Month * 100 + curDateTime.Day;
		int num2 = DateTime.DaysInMonth(num / 10000 + 2000, num / 100 % 100);
		DateTime dateTime = new DateTime(1, 1, 1);
		int num3 = missionDataById / 10000 + 2000;
		int num4 = missionDataById / 100 % 100;
		if (num4 <= 12 && num4 >= 1 && num3 >= 1 && num3 <= 9999)
		{
			dateTime = new DateTime(missionDataById / 10000 + 2000, missionDataById / 100 % 100, missionDataById % 100);
		}
		List<Tab_YueKa> listData = DataInstance<Tab_YueKa>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			Tab_YueKa tab_YueKa = listData[i];
			if (tab_YueKa != null)
			{
				// Elapsed days are whole days from the start date's midnight to now. Past 30 days,
				// the first non-null row decides the result outright. Bits 1..3 of YueKAplusgain
				// must all be set, and some recharge history must exist, before IsYueKaRedPoint is
				// returned.
				if ((int)(curDateTime - dateTime).TotalDays > 30)
				{
					bool flag4 = true;
					for (int j = 1; j <= 3; j++)
					{
						if ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_YueKAplusgain) & 1 << j) == 0)
						{
							flag4 = false;
							break;
						}
					}
					if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_HistoryRecharge) == 0 || !flag4)
					{
						return false;
					}
					return GameManager.gameManager.PlayerDataPool.IsYueKaRedPoint;
				}
				else
				{
					if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.YueKaStage, tab_YueKa.ID))
					{
						// Within 30 days, a row whose YueKaStage bit is clear counts on a given
						// day. Row 0 counts on any day. Row n counts only when the elapsed days
						// equal n-1, so three days after the start, row 4 shows.
						if ((int)(curDateTime - dateTime).TotalDays >= tab_YueKa.ID - 1 && (int)(curDateTime - dateTime).TotalDays <= 30)
						{
							if (tab_YueKa.ID == 0 && !BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.YueKaStage, tab_YueKa.ID))
							{
								return true;
							}
							if (tab_YueKa.ID != 0 && !BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.YueKaStage, tab_YueKa.ID) && (int)(curDateTime - dateTime).TotalDays == tab_YueKa.ID - 1)
							{
								return true;
							}
						}
					}
				}
			}
		}
		return false;
	}

	/// <summary>
	/// YuanBaoType picks the invest type. An unknown type gives false, before any open flag is
	/// touched.
	/// </summary>
	public bool CheckYuanBaoPlusInvestRedPoint()
	{
		int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_YuanBaoType);
		Tab_SYHYuanBaoInvestType dataById = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(missionDataById);
		bool flag = dataById == null;
		bool result;
		if (flag)
		{
			result = false;
		}
		else
		{
			// Type 13 sets IsOpenYuanBaoTouZiPlus once and fires the recharge badge event. Later
			// calls find the flag set and do not fire again.
			if (missionDataById == 13)
			{
				if (!GameManager.gameManager.PlayerDataPool.IsOpenYuanBaoTouZiPlus)
				{
					GameManager.gameManager.PlayerDataPool.IsOpenYuanBaoTouZiPlus = true;
					CEventManager.Instance.FireEvent(EEventType.Event_CheckChongZhoRedPoint, null);
				}
			}
			// Rows belong to the type through ID/100, and ID%100 is their bit in YuanBaoRecord.
			// Row 1305 is type 13, bit 5. A row counts once the player's level reaches its
			// LevelLimit and its bit is clear.
			List<Tab_SYHYuanBaoInvest> listData = DataInstance<Tab_SYHYuanBaoInvest>.Instance.ListData;
			for (int i = 0; i < listData.Count; i++)
			{
				if (listData[i].ID / 100 == missionDataById)
				{
					int level = GameManager.gameManager.PlayerDataPool.AttrData.Level;
					int num = listData[i].ID % 100;
					if (!(level < listData[i].LevelLimit))
					{
						if (this.GetYuanBaoPlusInvest(num))
						{
							return true;
						}
					}
				}
			}
			result = false;
		}
		return result;
	}

	/// <summary>
	/// True while bit Index of YuanBaoRecord is clear. C# masks the shift count to five bits, so
	/// indexes are only distinct in 0..31.
	/// </summary>
	public bool GetYuanBaoPlusInvest(int Index)
	{
		int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_YuanBaoRecord);
		return (missionDataById & 1 << Index) == 0;
	}

	/// <summary>
	/// The IsBuy value serves both as the purchase state (3 sets the open flag and fires the event)
	/// and as the invest type row id. The flag is set before the type row is checked.
	/// </summary>
	public bool CheckYuanBaoInvestRedPoint()
	{
		bool flag = false;
		int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_IsBuy);
		if (missionDataById == 3)
		{
			if (!GameManager.gameManager.PlayerDataPool.IsOpenYuanBaoTouZi)
			{
				GameManager.gameManager.PlayerDataPool.IsOpenYuanBaoTouZi = true;
				CEventManager.Instance.FireEvent(EEventType.Event_CheckChongZhoRedPoint, null);
			}
		}
		Tab_SYHYuanBaoInvestType dataById = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(missionDataById);
		bool result;
		if (dataById == null)
		{
			result = false;
		}
		else
		{
			List<Tab_SYHYuanBaoInvest> listData = DataInstance<Tab_SYHYuanBaoInvest>.Instance.ListData;
			for (int i = 0; i < listData.Count; i++)
			{
				if (listData[i].ID / 100 == missionDataById)
				{
					int level = GameManager.gameManager.PlayerDataPool.AttrData.Level;
					if (!(level < listData[i].LevelLimit))
					{
						// Same row selection and level check as the plus variant, but claims are
						// read from YuanBaoInvestRecord through GetYuanBaoInvest.
						if (this.GetYuanBaoInvest(listData[i].ID % 100))
						{
							return true;
						}
					}
				}
			}
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Returns false at once unless BossInvestIsBuy is 1. The first time it is 1, IsOpenBOSSTouZi
	/// is set and the recharge badge event fires.
	/// </summary>
	public bool CheckBOSSInvestRedPoint()
	{
		int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_BossInvestIsBuy);
		if (missionDataById == 1)
		{
			if (!GameManager.gameManager.PlayerDataPool.IsOpenBOSSTouZi)
			{
				GameManager.gameManager.PlayerDataPool.IsOpenBOSSTouZi = true;
				CEventManager.Instance.FireEvent(EEventType.Event_CheckChongZhoRedPoint, null);
			}
		}
		else
		{
			return false;
		}
		if (1 == missionDataById)
		{
			HonorData honorData = GameManager.gameManager.PlayerDataPool.HonorData;
			// Each achievement needs a BossInvest row with the same Id, whose AchievementBaseId
			// also equals that Id. Its progress must reach the achievement's GoalNum. The row's
			// ID, which is then the achievement id, is the bit checked in BossInvestRecord.
			for (int i = 0; i < honorData.AchievementData.Count; i++)
			{
				SMDAchievementUnitData sMDAchievementUnitData = honorData.AchievementData[i];
				Tab_BossInvest dataById = DataInstance<Tab_BossInvest>.Instance.GetDataById(sMDAchievementUnitData.Id);
				if (!(dataById == null || sMDAchievementUnitData.Id != dataById.AchievementBaseId))
				{
					Tab_AchievementBase dataById2 = DataInstance<Tab_AchievementBase>.Instance.GetDataById(sMDAchievementUnitData.Id);
					if (dataById2 != null)
					{
						if (sMDAchievementUnitData.Progress >= dataById2.GoalNum)
						{
							if (this.GetBOSSInvest(dataById.ID))
							{
								return true;
							}
						}
					}
				}
			}
		}
		return false;
	}

	public bool GetBOSSInvest(int Index)
	{
		int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_BossInvestRecord);
		return (missionDataById & 1 << Index) == 0;
	}

	/// <summary>
	/// Open only when the player's level reaches the Param of client config row 2600 (a missing row
	/// gives false), IsBuy is 3, and IsCanYuanBaoInvestPlus holds.
	/// </summary>
	public bool IsYuanBaoInvestPlusOpen()
	{
		int level = GameManager.gameManager.PlayerDataPool.AttrData.Level;
		Tab_ClientConfig dataById = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2600);
		bool result;
		if (dataById == null)
		{
			result = false;
		}
		else
		{
			if (level < dataById.Param)
			{
				result = false;
			}
			else
			{
				int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_IsBuy);
				if (missionDataById != 3)
				{
					result = false;
				}
				else
				{
					if (!this.IsCanYuanBaoInvestPlus())
					{
						result = false;
					}
					else
					{
						result = true;
					}
				}
			}
		}
		return result;
	}

	/// <summary>
	/// True when the plus type is unknown or is not 13. At type 13 it is true only while some
	/// type-13 row's bit in YuanBaoRecord is clear, so the entry closes once all are taken. Unlike
	/// CheckYuanBaoPlusInvestRedPoint, no level limit is applied here.
	/// </summary>
	public bool IsCanYuanBaoInvestPlus()
	{
		int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_YuanBaoType);
		Tab_SYHYuanBaoInvestType dataById = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(missionDataById);
		bool result;
		if (dataById == null)
		{
			result = true;
		}
		else
		{
			if (missionDataById != 13)
			{
				result = true;
			}
			else
			{
				List<Tab_SYHYuanBaoInvest> listData = DataInstance<Tab_SYHYuanBaoInvest>.Instance.ListData;
				for (int i = 0; i < listData.Count; i++)
				{
					if (listData[i].ID / 100 == missionDataById)
					{
						int level = GameManager.gameManager.PlayerDataPool.AttrData.Level;
						if (this.GetYuanBaoInvestPlus(listData[i].ID % 100))
						{
							return true;
						}
					}
				}
				result = false;
			}
		}
		return result;
	}

	/// <summary>
	/// Reads the same YuanBaoRecord bits as GetYuanBaoPlusInvest.
	/// </summary>
	public bool GetYuanBaoInvestPlus(int Index)
	{
		int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_YuanBaoRecord);
		return (missionDataById & 1 << Index) == 0;
	}

	/// <summary>
	/// Closed below level 100, and open from 100 to 350. Above 350 it stays open only while
	/// CheckYuanBaoInvestRedPoint is true. That check runs for every level from 100 up, so it can
	/// set its open flag and fire its event here.
	/// </summary>
	public bool IsYuanBaoInvestOpen()
	{
		int level = GameManager.gameManager.PlayerDataPool.AttrData.Level;
		bool result;
		if (level < 100)
		{
			result = false;
		}
		else
		{
			bool flag2 = this.CheckYuanBaoInvestRedPoint();
			if (level > 350)
			{
				if (!flag2)
				{
					return false;
				}
			}
			result = true;
		}
		return result;
	}

	/// <summary>
	/// From level 50 the entry is open only while CheckBOSSInvestRedPoint finds something
	/// claimable. That call can also set IsOpenBOSSTouZi.
	/// </summary>
	public bool IsBOSSInvestOpen()
	{
		int level = GameManager.gameManager.PlayerDataPool.AttrData.Level;
		bool result;
		if (level < 50)
		{
			result = false;
		}
		else
		{
			if (!this.CheckBOSSInvestRedPoint())
			{
				result = false;
			}
			else
			{
				result = true;
			}
		}
		return result;
	}

	public bool GetYuanBaoInvest(int Index)
	{
		int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_YuanBaoInvestRecord);
		return (missionDataById & 1 << Index) == 0;
	}

	public void CheckJuHun()
	{
		// With function bit 149 off, nothing changes and no event fires.
		if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 149))
		{
			if (GameManager.gameManager.PlayerDataPool.m_JuHunData.CanShowRedPoint())
			{
				this.AddOtherRedPoint(ETopLeftRedPointType.Type_JuHun);
			}
			else
			{
				this.DelOtherRedPoint(ETopLeftRedPointType.Type_JuHun);
			}
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint, null);
		}
	}

	/// <summary>
	/// Has no function-open gate, unlike the neighbouring checks.
	/// </summary>
	public void CheckExpblessing()
	{
		if (GameManager.gameManager.PlayerDataPool.IsShowExpBlessingRedPoint())
		{
			this.AddOtherRedPoint(ETopLeftRedPointType.Type_Expblessing);
		}
		else
		{
			this.DelOtherRedPoint(ETopLeftRedPointType.Type_Expblessing);
		}
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint, null);
	}

	public void CheckAvatar()
	{
		if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 48))
		{
			// Two badges are set independently. Decompose or fitting drives Type_Avatar, and new
			// avatars drive Type_Avatar_New.
			bool flag = GameManager.gameManager.PlayerDataPool.m_AvatarData.CanShowDecomposeRedPoint() || GameManager.gameManager.PlayerDataPool.m_AvatarData.CheckFittingRedPoint();
			bool flag2 = GameManager.gameManager.PlayerDataPool.m_AvatarData.CanShowNewAvatarRedPoint();
			if (flag)
			{
				this.AddOtherRedPoint(ETopLeftRedPointType.Type_Avatar);
			}
			else
			{
				this.DelOtherRedPoint(ETopLeftRedPointType.Type_Avatar);
			}
			if (flag2)
			{
				this.AddOtherRedPoint(ETopLeftRedPointType.Type_Avatar_New);
			}
			else
			{
				this.DelOtherRedPoint(ETopLeftRedPointType.Type_Avatar_New);
			}
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint, null);
		}
	}

	public void CheckShenShou()
	{
		if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 163))
		{
			bool flag = GameManager.gameManager.PlayerDataPool.m_ShenShouData.CanShowRedPoint();
			// These two checks update their own badges on every call, before the ShenShou badge
			// itself is decided.
			this.CheckZhanShouZhuZhan();
			this.CheckZhanShouQiangHua();
			if (flag)
			{
				this.AddOtherRedPoint(ETopLeftRedPointType.Type_ShenShou);
			}
			else
			{
				this.DelOtherRedPoint(ETopLeftRedPointType.Type_ShenShou);
			}
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint, null);
		}
	}

	/// <summary>
	/// Only reports. True when function bit 84 is on and either the world boss or the free personal
	/// boss check passes.
	/// </summary>
	public bool CheckWorldBoss()
	{
		bool result;
		if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 84))
		{
			result = (GameManager.gameManager.PlayerDataPool.WorldBossData.CanShowRedPoint() || GameManager.gameManager.PlayerDataPool.WorldBossData.CanShowFreePersonBossRedPoint());
		}
		else
		{
			result = false;
		}
		return result;
	}

	public bool CheckMondayLuckDraw()
	{
		bool result;
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 511))
		{
			result = false;
		}
		else
		{
			// During the open window, any non-zero JoinTime is enough for a badge.
			if (this.IsMLDOpenTime())
			{
				int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_JoinTime);
				if (missionDataById > 0)
				{
					return true;
				}
			}
			List<Tab_MondayLuckDrawMissions> listData = DataInstance<Tab_MondayLuckDrawMissions>.Instance.ListData;
			// Reads the first three mission rows by position, so the table must hold at least
			// three entries. A row at stage 1 raises the badge.
			for (int i = 0; i < 3; i++)
			{
				Tab_MondayLuckDrawMissions tab_MondayLuckDrawMissions = listData[i];
				if (tab_MondayLuckDrawMissions != null)
				{
					if (this.GetStage(tab_MondayLuckDrawMissions) == 1)
					{
						return true;
					}
				}
			}
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Days run Monday 1 to Sunday 7. Config 5802 and 5803 give the first and last weekday, 5800
	/// the opening hour on the first day, and 5801 the closing hour on the last. The server's
	/// opening day is also open from hour 5. All four config rows must exist.
	/// </summary>
	private bool IsMLDOpenTime()
	{
		DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
		DateTime d = new DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year, GameManager.gameManager.ServerCfg.ServerOpenDate.Month, GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
		DateTime d2 = d.AddDays(1.0);
		int num = (curDateTime.DayOfWeek == DayOfWeek.Sunday) ? 7 : (int)curDateTime.DayOfWeek;
		int hour = curDateTime.Hour;
		Tab_ClientConfig dataById = DataInstance<Tab_ClientConfig>.Instance.GetDataById(5800);
		int param = dataById.Param;
		Tab_ClientConfig dataById2 = DataInstance<Tab_ClientConfig>.Instance.GetDataById(5801);
		int param2 = dataById2.Param;
		Tab_ClientConfig dataById3 = DataInstance<Tab_ClientConfig>.Instance.GetDataById(5802);
		int param3 = dataById3.Param;
		Tab_ClientConfig dataById4 = DataInstance<Tab_ClientConfig>.Instance.GetDataById(5803);
		int param4 = dataById4.Param;
		// A window that wraps past Sunday is unrolled. If it starts on 6 and ends on 2, the end
		// becomes 9 and Monday 1 becomes 8, which falls inside the window.
		if (param4 < param3)
		{
			num = ((num < param3) ? (num + 7) : num);
			param4 += 7;
		}
		bool result;
		if ((curDateTime < d2 && hour >= 5 && hour < 24) || (num == param3 && hour >= param) || (num == param4 && hour < param2) || (num > param3 && num < param4))
		{
			result = true;
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Mission value 1791+ID decides the stage: non-zero gives 0. Otherwise row 0 gives 1 once
	/// activity reaches TypeParam, row 1 gives 1 once daily recharge exceeds TypeParam, and both
	/// give 2 before that. Row 2 gives 1 as soon as its value is zero. Any other ID gives -1.
	/// </summary>
	public int GetStage(Tab_MondayLuckDrawMissions vCurTab)
	{
		int num = -1;
		int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(1791 + vCurTab.ID));
		switch (vCurTab.ID)
		{
			case 0:
			{
				int activityVitatly = this.GetActivityVitatly();
				if (missionDataById > 0)
				{
					num = 0;
				}
				else
				{
					if (activityVitatly >= vCurTab.TypeParam)
					{
						num = 1;
					}
					else
					{
						num = 2;
					}
				}
				break;
			}
			case 1:
			{
				int dailyRechargeMoney = this.GetDailyRechargeMoney();
				if (missionDataById > 0)
				{
					num = 0;
				}
				else
				{
					if (dailyRechargeMoney > vCurTab.TypeParam)
					{
						num = 1;
					}
					else
					{
						num = 2;
					}
				}
				break;
			}
			case 2:
			{
				if (missionDataById > 0)
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
				break;
			}
		}
		return num;
	}

	/// <summary>
	/// The value packs a day stamp above the low three digits and the amount in them, so 4567123 is
	/// stamp 4567 and amount 123. A stale stamp returns 0, while stamp 0 is treated as current.
	/// </summary>
	private int GetActivityVitatly()
	{
		int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_ActivityVitatly);
		DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
		int num = missionDataById / 1000;
		int num2 = TimeCheckHelp.CheckRefreshTime(num, ERefreshType.ERefreshType_Day);
		int result;
		if (num2 != num && num != 0)
		{
			result = 0;
		}
		else
		{
			result = missionDataById % 1000;
		}
		return result;
	}

	/// <summary>
	/// The stored refresh flag must equal the current weekly refresh value, or the recharge amount
	/// counts as 0.
	/// </summary>
	private int GetDailyRechargeMoney()
	{
		int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_DailyRechargeRefreshFlag);
		int num = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.ERefreshType_Week_6);
		int result;
		if (missionDataById != num)
		{
			result = 0;
		}
		else
		{
			result = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_DailyRechargeMoney);
		}
		return result;
	}

	public List<int> GetLevelMissionList()
	{
		// The list comes from MyListPool rather than being newly allocated. Each id is added only
		// while its activity can be joined, or, for the third, while CheckRedPoint_Wish holds.
		List<int> list = MyListPool<int>.Get();
		if (ActivityUtils.IsCanJoinActivity(4))
		{
			list.Add(50);
		}
		if (ActivityUtils.IsCanJoinActivity(37))
		{
			list.Add(51);
		}
		if (this.CheckRedPoint_Wish())
		{
			list.Add(52);
		}
		if (ActivityUtils.IsCanJoinActivity(41))
		{
			list.Add(53);
		}
		return list;
	}

	public List<int> GetItemMissionList()
	{
		List<int> list = MyListPool<int>.Get();
		// Only the first id depends on a function flag (bit 36). The other two are always added.
		if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 36))
		{
			list.Add(55);
		}
		list.Add(56);
		list.Add(57);
		return list;
	}

	/// <summary>
	/// True when total historic recharge reaches a row's Glod and that row's Id bit in
	/// RechargeGiftMD is still clear.
	/// </summary>
	public bool CheckRechargeGiftRedPoint()
	{
		List<Tab_RechargeGift> listData = DataInstance<Tab_RechargeGift>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			Tab_RechargeGift tab_RechargeGift = listData[i];
			if (tab_RechargeGift != null)
			{
				int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_HistoryRecharge);
				if (!(missionDataById < tab_RechargeGift.Glod))
				{
					if (!BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_RechargeGiftMD), tab_RechargeGift.Id))
					{
						return true;
					}
				}
			}
		}
		return false;
	}

	public bool CheckActivityReCharge()
	{
		ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
		DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
		// The window includes its start and excludes its end. Inside it, only an IsBuy1001 value
		// of exactly 1 counts.
		if (curDateTime >= serverCfg.ActivityRechargeStart && curDateTime < serverCfg.ActivityRechargeEnd)
		{
			int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_IsBuy1001);
			if (missionDataById == 1)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Inside the window, any row whose bit in AllPeopleRecord is clear and whose ScoreLimit the
	/// current score reaches raises the badge.
	/// </summary>
	public bool CheckActivityAllPeople()
	{
		ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
		DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
		if (curDateTime >= serverCfg.ActivityAllPeopleStart && curDateTime < serverCfg.ActivityAllPeopleEnd)
		{
			List<Tab_SYHXianYuQmlh> listData = DataInstance<Tab_SYHXianYuQmlh>.Instance.ListData;
			int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_AllPeopleScore);
			for (int i = 0; i < listData.Count; i++)
			{
				Tab_SYHXianYuQmlh tab_SYHXianYuQmlh = listData[i];
				if (this.GetTreasureRecord(tab_SYHXianYuQmlh.ID))
				{
					if (missionDataById >= tab_SYHXianYuQmlh.ScoreLimit)
					{
						return true;
					}
				}
			}
		}
		return false;
	}

	public bool GetTreasureRecord(int Index)
	{
		int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_AllPeopleRecord);
		return (missionDataById & 1 << Index) == 0;
	}

	/// <summary>
	/// Scans the 20 mission ids from 330 to 349 and returns true at the first one whose low two
	/// digits are non-zero.
	/// </summary>
	public bool CheckOneRechargeRedPoint()
	{
		for (int i = 330; i < 350; i++)
		{
			int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)i);
			if (missionDataById % 100 > 0)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Base row 102's RewardMD names a mission id, and that mission's value selects the reward row.
	/// A GoldList entry i counts when it is positive, the consume record reaches it, and bit i of
	/// ConsumeRewardMd is clear. With GoldList [100, 500], 600 consumed and only bit 0 set, entry 1
	/// returns true.
	/// </summary>
	public bool CheckOneConsumeRedPoint()
	{
		Tab_RechargeAndConsumeBase dataById = DataInstance<Tab_RechargeAndConsumeBase>.Instance.GetDataById(102);
		bool result;
		if (dataById == null)
		{
			LogModule.ErrorLog("Tab_RechargeAndConsumeBase 102 為null", new object[0]);
			result = false;
		}
		else
		{
			Tab_SYHRechargeAndConsumeReward dataById2 = DataInstance<Tab_SYHRechargeAndConsumeReward>.Instance.GetDataById(GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)dataById.RewardMD));
			if (dataById2 == null)
			{
				result = false;
			}
			else
			{
				for (int i = 0; i < dataById2.GoldList.Count; i++)
				{
					int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_ConsumeRewardMd);
					int missionDataById2 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_RechargeAndConsumeConsumeRecord);
					if (missionDataById2 >= dataById2.GoldList[i] && dataById2.GoldList[i] > 0)
					{
						if (!BitOperator.GetBitFlag(missionDataById, i))
						{
							return true;
						}
					}
				}
				result = false;
			}
		}
		return result;
	}
}
