/*
 * Works out whether each game feature should show a hint dot, from the shared player data in
 * GameManager.gameManager.PlayerDataPool, bit flags stored as mission data, and static config
 * tables read through DataInstance. Most checks first test a function-open bit and stop at once
 * when it is clear. Some only return a bool to the caller. Others write their result into this
 * manager's own sets through AddUpAndRedPoint/DelUpAndRedPoint or
 * AddOtherRedPoint/DelOtherRedPoint, and several then fire Event_UpdateBottomMenuRedPoint so the
 * bottom menu redraws. CheckChangeEquip keeps the nCheckChangeEquip cursor across calls so the bag
 * is scanned in slices, and lists taken from MyListPool are recycled before the method that took
 * them returns.
 */
using Games.GlobeDefine;
using System;
using System.Collections.Generic;
using System.Linq;
using Shark;
using UnityEngine;
using Games.Item;

public partial class UpAndRedPointManager
{
	#region 套装附魔红点
	/// <summary>
	/// 套装附魔红点
	/// </summary>
	public bool CheckSuiStoneRedPoint()
	{
		// When the function-open bit is clear, the method returns false without reading any
		// equipment or bag data; the other feature checks below follow the same pattern with their
		// own bit index.
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 32))
		{
			return false;
		}
		Dictionary<int, List<EquipSetStone>> equipSuitStoneData = GameManager.gameManager.PlayerDataPool.m_EquipSuitStoneData;
		CItemContainer equipPack = GameManager.gameManager.PlayerDataPool.m_oEquipPack;
		CItemContainer bagPack = GameManager.gameManager.PlayerDataPool.m_oBackPack;
		List<CItem> equipItemList = equipPack.m_Items;
		for (int i = 0; i < equipItemList.Count; i++)
		{
			CItem item = equipItemList[i];
			// The component (slot) id of each worn item is the key into the per-slot set-stone
			// lists, so only slots that have stone data are examined.
			int comp = equipPack.GetEquipComponetByGuId(item.m_nItemGuid);

			if (equipSuitStoneData.ContainsKey(comp))
			{
				List<EquipSetStone> pItemList = equipSuitStoneData[comp];
				// The full table list is fetched once per matching slot and handed to
				// GetEquipSlotSetAttrData for its lookup.
				List<Tab_EquipSetStone> allEquipStoneTab = DataInstance<Tab_EquipSetStone>.Instance.ListData;

				for (int j = 0; j < pItemList.Count; j++)
				{
					EquipSetStone curEquipSetStone = pItemList[j];
					// Asks for the table row for hole j in this slot at one level above the
					// current one; a null row means no next level exists, so that hole is skipped.
					Tab_EquipSetStone nextLevelEquipSetStoneTab = GameManager.gameManager.m_EquioSetStoneManger.GetEquipSlotSetAttrData(comp, j, curEquipSetStone.Level + 1, true, allEquipStoneTab);
					if (nextLevelEquipSetStoneTab != null)
					{
						//还没到15级
						if (curEquipSetStone.Level < 15)
						{
							// Exactly two materials are read, at indices 0 and 1 of the row's id
							// and count lists, so each row's lists need at least two entries.
							int needLeverItemID0 = nextLevelEquipSetStoneTab.LevelUpItemIdList[0];
							int needLeverItemID1 = nextLevelEquipSetStoneTab.LevelUpItemIdList[1];
							int needLeverItemNum0 = nextLevelEquipSetStoneTab.LevelUpItemCountList[0];
							int needLeverItemNum1 = nextLevelEquipSetStoneTab.LevelUpItemCountList[1];

							int bagItemCount0 = bagPack.GetItemCountByDataId(needLeverItemID0);
							int bagItemCount1 = bagPack.GetItemCountByDataId(needLeverItemID1);

							// All three must hold: the worn item in this slot accepts a stone in
							// this hole, and the bag holds enough of both materials. For example,
							// if 5 of the first and 2 of the second are needed and the bag has 5
							// and 1, this hole fails and the scan goes on; the first hole that
							// passes returns true.
							if (EquipSetStoneManager.CheckCanSetStone(equipPack.GetEquipedItemByComponent(comp), curEquipSetStone.HoleIndex) && bagItemCount0 >= needLeverItemNum0 && bagItemCount1 >= needLeverItemNum1)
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
	#endregion

	#region 可替换装备逻辑
	/// <summary>
	/// Checks one slice of the bag for an item that beats worn gear, and keeps the Type_ChangeEquip
	/// red point in step with the result.
	/// </summary>
	public bool CheckChangeEquip()
	{
		List<CItem> bagList = GameManager.gameManager.PlayerDataPool.BackPack.m_Items;
		// An empty bag returns true at once, leaving the cursor and the red point unchanged.
		if (bagList.Count <= 0)return true;

		int iNum = 0;
		// The start index wraps at the bag count. Each call then checks Count / 30 items from
		// there, at least one. For example, 90 items gives a window of 3, and fewer than 30 items
		// a window of 1.
		int iCount = Mathf.Max(1, bagList.Count / 30);
		// The modulo assignment in the loop header wraps the cursor when the bag has shrunk since
		// the last call; for example, cursor 40 with 35 items restarts at index 5.
		for (int j = (nCheckChangeEquip %= bagList.Count); j < bagList.Count && j < nCheckChangeEquip + iCount; j++)
		{
			CItem item = bagList[j];
			if (item.IsEquipMent())
			{
				if (IsBetterThenEquiped(item))
				{
					iNum++;
					// One better item is enough, so the slice stops at the first hit.
					break;
				}
			}
		}
		// The cursor moves forward by the whole window even after an early break, and reaching the
		// end of the bag resets it to 0, which marks a finished pass.
		nCheckChangeEquip += iCount;
		if (nCheckChangeEquip >= bagList.Count)
		{
			nCheckChangeEquip = 0;
		}
		if (iNum > 0)
		{
			// After a hit, the next scan starts again from the first item.
			nCheckChangeEquip = 0;
			AddUpAndRedPoint(EUpAndRedPointType.Type_ChangeEquip);
		}
		else if (nCheckChangeEquip == 0)
		{
			// The red point is removed only when a full pass ends, so a slice with no hit leaves
			// in place whatever an earlier slice set.
			DelUpAndRedPoint(EUpAndRedPointType.Type_ChangeEquip);
		}

		// Reports true when a better item was found, or when the whole bag has been checked.
		return iNum > 0 || nCheckChangeEquip == 0;
	}
	
	/// <summary>
	/// 比身上的装备好
	/// </summary>
	/// <param name="vItem"></param>
	/// <returns></returns>
	public static bool IsBetterThenEquiped(CItem vItem)
	{
		// Returns true only when the item has an equip-attr row, is not component 10, passes
		// CanEquipItem, and out-scores some worn item in the same component.
		Tab_EquipAttr pItemPartTab = vItem.GetEquipAttrTab;
		if (null == pItemPartTab)
			return false;

		int nEquipComp = pItemPartTab.Component;

		if( nEquipComp == 10 )
			return false; //饰品无法装备，暂时不提示

		if (false == CanEquipItem(vItem))
		{
			return false;
		}

		bool bCanChange = false;

		List<CItem> equipItemList = GameManager.gameManager.PlayerDataPool.m_oEquipPack.m_Items;
		// The bag item's combat value is compared with each worn item in the same component, and
		// the first lower one makes the result true; if nothing is worn in that component, the
		// result stays false.
		int nBagItemValue = vItem.GetCombatValue();

		for (int i = 0; i < equipItemList.Count; i++)
		{
			Tab_EquipAttr equipTab = equipItemList[i].GetEquipAttrTab;
			if( null == equipTab )
				continue;

			if (nEquipComp == equipTab.Component)
			{
				if (nBagItemValue > equipItemList[i].GetCombatValue())
				{
					bCanChange = true;
					break;
				}
			}
		}

		return bCanChange;
	}
	
	/// <summary>
	/// 是否适合装备
	/// </summary>
	/// <returns></returns>
	private static bool CanEquipItem(CItem item)
	{
		// Runs the requirement checks in order, and any failed check returns false.
		Tab_CommonItem commonItemTab = DataInstance<Tab_CommonItem>.Instance.GetDataById(item.ItemId);
		if (null == commonItemTab) { return false; }

		PlayerData pPlayerDataPool = GameManager.gameManager.PlayerDataPool;
		int jobId = pPlayerDataPool.ChangeJobId;
		// Job ids are compared after integer division by 10, so ids in the same block of ten
		// match. For example, job 23 meets requirement 21 (both give 2). A requirement of 0 or
		// less skips this check.
		if (commonItemTab.MenPaiRequire > 0 && jobId / 10 != commonItemTab.MenPaiRequire / 10)
		{
			return false;
		}

		int bigLevel = (int)pPlayerDataPool.m_realmData.BigLevel ;
		// Both the realm big level and the character level must lie within their inclusive min/max
		// bounds from the common item row.
		if (bigLevel < commonItemTab.MinAdvRequire || bigLevel > commonItemTab.MaxAdvRequire) { return false; }

		if (pPlayerDataPool.m_AttrData.m_nLevel < commonItemTab.MinLevelRequire || pPlayerDataPool.m_AttrData.m_nLevel > commonItemTab.MaxLevelRequire) { return false; }

		// The item must also have an equip-attr row, and it must pass the separate
		// EquipUtils.IsFitMenPai check.
		Tab_EquipAttr equipAttrTab = DataInstance<Tab_EquipAttr>.Instance.GetDataById(item.ItemId);
		if (null == equipAttrTab) { return false; }

		if (!EquipUtils.IsFitMenPai(commonItemTab.MenPaiRequire)) { return false; }

		return true;
	}
	#endregion

	#region 装备融合红点
	/// <summary>
	/// 装备融合红点
	/// </summary>
	/// <returns></returns>
	public bool CheckEquipFusionRedPoint()
	{
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 536))
		{
			return false;
		}
		// Only the fusion manager's answer is returned; no red-point set is changed here.
		return GameManager.gameManager.EquipFusionManager.IsHaveCanActiveEquip(false);
	} 
	#endregion

	#region 镶嵌红点逻辑
	public bool CheckInlayRedPoint()
	{
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 30))
		{
			return false;
		}
		// The inlay data decides the result; this method adds only the function-open check in
		// front of it.
		return GameManager.gameManager.PlayerDataPool.m_inlayData.CheckShowHints();
	}

	#endregion

	#region 实石交易红点
	/// <summary>
	/// Sets or clears Type_Diamond straight from the caller's flag, with no checks of its own.
	/// </summary>
	public void AddOrDelDiamondRedPoint(bool bIsAdd)
	{
		if (bIsAdd)
		{
			AddUpAndRedPoint(EUpAndRedPointType.Type_Diamond);
		}
		else
		{
			DelUpAndRedPoint(EUpAndRedPointType.Type_Diamond);
		}
	}
	#endregion

	#region 装备强化红点
	/// <summary>
	/// 装备强化红点
	/// </summary>
	/// <returns></returns>
	public bool CheckEquipQH()
	{
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 31))
		{
			return false;
		}

		// The money condition below needs currency type 2 to reach the larger of 1000000 and
		// (level − 50) × 20000. At level 120 that is 1400000, while any level up to 100 needs
		// 1000000.
		bool isCan = false;

		// 条件一，金钱要足够，至少要有1000000
		
		if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(2) >= Mathf.Max(1000000, (GameManager.gameManager.PlayerDataPool.AttrData.Level - 50) * 20000))
		{
			// Slot index i runs over the strengthen-level list, and slots with nothing worn are
			// skipped.
			for (var i = 0; i < GameManager.gameManager.PlayerDataPool.EquipStrengthenLvl.Count; ++i)
			{
				var item = GameManager.gameManager.PlayerDataPool.m_oEquipPack.GetEquipedItemByComponent(i);
				if(item == null)
					continue;
				var itemAttribute = DataInstance<Tab_EquipAttr>.Instance.GetDataById(item.ItemId);
				// The strengthen row id is the slot index times 1000 plus that slot's current
				// strengthen level; for example, slot 3 at level 12 looks up row 3012.
				var quenchInfo = DataInstance<Tab_EquipSlotStrengthen>.Instance.GetDataById(i * 1000 + GameManager.gameManager.PlayerDataPool.EquipStrengthenLvl[i]);
				var commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(item.ItemId);
				// The slot counts only when all three table rows exist for it.
				if( itemAttribute != null && quenchInfo != null && commonItem != null )
				{
					// The tier threshold comes from a different column depending on the item:
					// ShenZhuang items, other items with quality below 5, or other items with
					// quality 5 and up. The slot qualifies when the item's JieLvl reaches that
					// threshold.
					if( itemAttribute.IsShenZhuang )
					{
						if( quenchInfo.ShenZhuangNeedLevel <= itemAttribute.JieLvl)
						{
							isCan = true;
						}
					}
					else
					{
						if( commonItem.Quality < 5 )
						{
							if( quenchInfo.LowEquipNeedLevel <= itemAttribute.JieLvl)
							{
								isCan = true;
								break;
							}
						}
						else
						{
							if( quenchInfo.HighEquipNeedLevel <= itemAttribute.JieLvl)
							{
								isCan = true;
								break;
							}
						}

					}
					
				}
			}
		}

		// Besides being returned, the result is written to Type_EquipQH, so the red point changes
		// on every call past the function-open check.
		if (isCan)
		{
			AddUpAndRedPoint(EUpAndRedPointType.Type_EquipQH);
		}
		else
		{
			DelUpAndRedPoint(EUpAndRedPointType.Type_EquipQH);
		}

		return isCan;
	}


		
	#endregion

	#region 血脉红点
	public void CheckBlood()
	{
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 34))
		{
			return;
		}
		// Both blood checks are evaluated before they are combined, so each one runs on every
		// call.
		bool IsLevelUpRed = GameManager.gameManager.PlayerDataPool.BloodData.JudgeLevelUpRedPoint();
		bool IsMixRed = GameManager.gameManager.PlayerDataPool.BloodData.JudgeMixRedPoint();
		if (IsLevelUpRed ||
		    IsMixRed)
		{
			AddOtherRedPoint(ETopLeftRedPointType.Type_Blood);
		}
		else
		{
			DelOtherRedPoint(ETopLeftRedPointType.Type_Blood);
		}
		// The event fires on every call past the function-open check, whether or not the red point
		// changed.
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);// 底部菜单更新红点
	} 
	#endregion

	#region 星魂红点逻辑
	public void CheckXingHun()
	{
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 195))
		{
			return;
		}
		// All four star-soul checks run every time, because each is stored in its own variable
		// before the OR.
		bool IsLevelUpRed = GameManager.gameManager.PlayerDataPool.XingHunData.JudgeLevelUpRedPoint();
		bool IsHuanHuaRed = GameManager.gameManager.PlayerDataPool.XingHunData.CheckHuanHuaRedPoint();
		bool IsZhuanTelvarelRed = GameManager.gameManager.PlayerDataPool.XingHunData.CheckZhuanTelvarelRedPoint();
		bool IsTezhiRed = GameManager.gameManager.PlayerDataPool.XingHunData.CheckTeZhiRedPoint();
		if (IsLevelUpRed ||
		    IsHuanHuaRed ||
		    IsZhuanTelvarelRed ||
		    IsTezhiRed)
		{
			AddOtherRedPoint(ETopLeftRedPointType.Type_XingHun);
		}
		else
		{
			DelOtherRedPoint(ETopLeftRedPointType.Type_XingHun);
		}
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);// 底部菜单更新红点
	}
	#endregion


	#region 神通红点
	public void CheckShenTong()
	{
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 0))// 功能开没开
		{
			return;
		}
		// existRed alone drives Type_ShenTong, while existRed_2 only feeds the Skill red point
		// further down.
		bool existRed = ShenTongUI.CheckRedPoint_1();// 法器
		bool existRed_2 = GameManager.gameManager.PlayerDataPool.StarSoulData.CanShowStarSkyRedPoint();// 星空可升级
		if (existRed)
		{
			AddUpAndRedPoint(EUpAndRedPointType.Type_ShenTong);
		}
		else
		{
			DelUpAndRedPoint(EUpAndRedPointType.Type_ShenTong);
		}
		//天赋
		bool isShowTianFu = GameManager.gameManager.PlayerDataPool.TianFuData.CanAnyLevelUp();		
		//天赋战力瓶红点检测
		bool isTianFuCombatBtnRed = GameManager.gameManager.PlayerDataPool.TianFuData.CanShowCombatUpBtn();
		// The combat-button check drives Type_TianFu only; the Skill red point uses isShowTianFu
		// instead.
		if(isTianFuCombatBtnRed)
		{
			AddUpAndRedPoint(EUpAndRedPointType.Type_TianFu);
		}
		else
		{
			DelUpAndRedPoint(EUpAndRedPointType.Type_TianFu);
		}
		// The top-left Skill red point is the OR of the ShenTong check, the star-sky check and the
		// TianFu level-up check.
		if (existRed || existRed_2 || isShowTianFu)
		{
			AddOtherRedPoint(ETopLeftRedPointType.Type_Skill);
		}
		else
		{
			DelOtherRedPoint(ETopLeftRedPointType.Type_Skill);
		}
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);// 底部菜单更新红点
	} 
	#endregion

	#region 卡片红点
	public void CheckCard()
	{
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 13))
		{
			return;
		}

		// The card game data decides the Type_Card red point, and the bottom-menu event follows.
		if (GameManager.gameManager.PlayerDataPool.CardGameData.CheckCardBtnHint())
		{
			AddOtherRedPoint(ETopLeftRedPointType.Type_Card);
		}
		else
		{
			DelOtherRedPoint(ETopLeftRedPointType.Type_Card);
		}
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);// 底部菜单更新红点
	} 
	#endregion

	#region 等级礼包
	/// <summary>
	/// Discards CheckLevelGift's bool; the Type_LevelGift red point is still updated as a side
	/// effect.
	/// </summary>
	private void CheckLevelGiftFunc()
	{
		CheckLevelGift();
	}

	/// <summary>
	/// 检查等级礼包
	/// </summary>
	public bool CheckLevelGift()
	{
		// The gift list comes from MyListPool and holds the type-1 rows in table order; it is
		// recycled once the red point is set, so it must not be kept.
		bool IsExistRedPoint = false;

		//新运营活动等级礼包
		List<Tab_OperationActivityGift> newLevelGiftTable = GetCommonGiftList(1);

		// Index i is the position within the filtered list, and it is used both as the
		// purchase-limit index and as the bought-bit index.
		for (int i = 0; i < newLevelGiftTable.Count; ++i)
		{
			// A gift qualifies when its limit is −1 (no limit) or not yet reached, its bought bit
			// is clear, and its Param level is at or below the player's level.
			Tab_OperationActivityGift pGiftTab = newLevelGiftTable[i];
			// 如果数量没达到上限
			if (pGiftTab.NumLimit == -1 || GameManager.gameManager.PlayerDataPool.GetLvlGiftLimit(i) < pGiftTab.NumLimit)
			{
				// 如果还没购买过
				if (!BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_OperationActivityLevelGiftLimit), i))
				{
					// 等级达到了
					if (pGiftTab.Param <= GameManager.gameManager.PlayerDataPool.m_AttrData.m_nLevel)
					{
						IsExistRedPoint = true;
						break;
					}
				}
			}
		}

		if (IsExistRedPoint)
		{
			AddUpAndRedPoint(EUpAndRedPointType.Type_LevelGift);
		}
		else
		{
			DelUpAndRedPoint(EUpAndRedPointType.Type_LevelGift);
		}
		// Recycled after its last use on the only return path.
		RecycleGiftList(newLevelGiftTable);
		return IsExistRedPoint;
	}

	private void RecycleGiftList(List<Tab_OperationActivityGift> list)
	{
		MyListPool<Tab_OperationActivityGift>.Recycle( list );
	}

	/// <summary>
	/// The caller owns the pooled list returned here and must hand it back through RecycleGiftList.
	/// </summary>
	private List<Tab_OperationActivityGift> GetCommonGiftList(int nGiftType)
	{
		List<Tab_OperationActivityGift> tabList = MyListPool<Tab_OperationActivityGift>.Get();
		List<Tab_OperationActivityGift> allGiftTable = DataInstance<Tab_OperationActivityGift>.Instance.ListData;
		for (int i = 0; i < allGiftTable.Count; ++i)
		{
			Tab_OperationActivityGift pGiftTab = allGiftTable[i];
			if (nGiftType == pGiftTab.Type)
			{
				tabList.Add(pGiftTab);
			}
		}
		return tabList;
	}
	#endregion

	#region 签到
	/// <summary>
	///  检查签到红点
	/// </summary>
	/// <returns></returns>
	public bool CheckSignRedPoint()
	{
		// The stored value is divided by 100, and CheckRefreshTime is given that quotient; when it
		// returns the same value, no UTC0 refresh has passed since signing, so no red point is
		// shown.
		int lastSignTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_TimeSignedIn);
		
		int lastSignDateUtc0 = lastSignTime / 100;
		int curUtc0Time = TimeCheckHelp.CheckRefreshTime(lastSignDateUtc0, ERefreshType.UTC0);
		if( curUtc0Time == lastSignDateUtc0)
		{
			return false;
		}
		return true;
	}
	#endregion

	#region 审判长联盟
	/// <summary>
	/// 神器认证红点检查
	/// </summary>
	/// <returns>true：有可以加速的或完成的，false：没有红点</returns>
	public bool CheckShenQiRenZhu()
	{
		// For each class row that is still available and not yet activated, returns true when any
		// unfinished type's condition already holds, or when every counted type is finished.
		List<Tab_ShenQiRenZhuClass> allTabData = DataInstance<Tab_ShenQiRenZhuClass>.Instance.ListData;

		for (int i = 0; i < allTabData.Count; i++)
		{
			Tab_ShenQiRenZhuClass aTabData = allTabData[i];

			if (!GameManager.gameManager.PlayerDataPool.ArtifactData.IsArtifactTabDataAvailable(aTabData))
			{
				//如果类型过期，则继续下一个大类;
				continue;
			}
			int shenQiRenZhuTypeCount = 0;
			int finishedShenQiRenZhunCount = 0;

			if (GameManager.gameManager.PlayerDataPool.ArtifactData.IsArtifactActivated(aTabData.RewardId))
			{
				//已经激活,什么都不用做;
				continue;
			}

			for (int j = 0; j < aTabData.TypeIdList.Count; j++)
			{
				// A −1 entry ends the type list, so later entries are never read.
				if (aTabData.TypeIdList[j] == -1)
				{
					break; //-1代表此位置没有填写
				}
				Tab_ShenQiRenZhuType typeTab = DataInstance<Tab_ShenQiRenZhuType>.Instance.GetDataById(aTabData.TypeIdList[j]);
				// Type ids that have no table row are skipped and not counted.
				if (typeTab == null)
				{
					continue;
				}
				shenQiRenZhuTypeCount += 1; // 记录类型数目;
				// Each type's finished flag lives in mission data id 998 + (ID / 100 − 1), at bit
				// ID % 10. For example, type 203 reads id 999, bit 3.
				int storageType = 998 + (typeTab.ID / 100 - 1);
				int bitFlags = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)storageType);
				int finishBit = typeTab.ID % 10;
				if (BitOperator.GetBitFlag(bitFlags, finishBit))
				{
					finishedShenQiRenZhunCount += 1;
					// 如果任务已经完成了，寻找下一个任务;
					continue;
				}
				else
				{
					int param = -1;
					// Only class 4 passes the type's Param to the condition check; all other
					// classes pass −1.
					if (aTabData.ID == 4)// 如果7日经验礼包 则判断每日经验活动次数
					{
						//param 借用解释为 次数
						param = typeTab.Param;
					}
					if (ArtifactData.CheckArtifactConditionOK(typeTab.GoalType, typeTab.GoalNum, param))
					{
						// 如果任务可以完成，提示这个类型存在红点;
						return true;
					}
				}
			}
			// Equal counts also hold when no type was counted at all, such as a list that starts
			// with −1, so such a class returns true.
			if (shenQiRenZhuTypeCount == finishedShenQiRenZhunCount)
			{
				//所有类型都完成了,提示红点;
				return true;
			}
		}
		return false;
	}
	#endregion

	#region 每日首次登陆红点
	public bool CheckOnLineRedPoint()
	{
		// LoginTime times 10000 is used as DateTime ticks (100 ns units), which reads LoginTime as
		// milliseconds.
		DateTime dStart = new DateTime(GameManager.gameManager.PlayerDataPool.LoginTime * 10000);
		DateTime dNow = ServerTimeHelper.GetCurDateTime();
		// On a new calendar day, LoginTime is moved to the current server time, so the online time
		// added below covers only today.
		if (dStart.Year != dNow.Year || dStart.Month != dNow.Month || dStart.Day != dNow.Day)
		{
			GameManager.gameManager.PlayerDataPool.LoginTime = ServerTimeHelper.CurServerTime;
		}

		bool bIsCan = false;
		Tab_OperationActivityList tabList = DataInstance<Tab_OperationActivityList>.Instance.GetDataById(4); //根据ID读表 
		if(null == tabList)return bIsCan;

		int nCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_LoginTime);// 获取当天这个奖励状态和领取时间
		// The stored count is increased by the time since LoginTime divided by 1000.
		nCount += (int)((ServerTimeHelper.CurServerTime - GameManager.gameManager.PlayerDataPool.LoginTime) / 1000);// 在线时间

		//累积时间
		int jjljsj = 0;
		// Rows 200 + i are used for i below RewardTime. Each row's threshold is its own Param plus
		// the sum of the Params of the rows before it; Params 10, 20 and 30 give thresholds 10, 30
		// and 60.
		for (int i = 0; i < tabList.RewardTime; ++i)
		{
			Tab_OperationActivityGift pTabAct = DataInstance<Tab_OperationActivityGift>.Instance.GetDataById(200 + i);
			if (null == pTabAct)
				continue;

			if (0 != i) //不是第一个
			{
				// The running sum grows before the claimed check, so claimed rows still raise the
				// thresholds of later rows.
				jjljsj += DataInstance<Tab_OperationActivityGift>.Instance.GetDataById(200 + i - 1).Param; //累计上一个的时间
			}

			//已领取过
			if (BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_LoginReward), i))
				continue;

			// Any unclaimed row whose threshold is reached sets the result to true, and the loop
			// still runs to the end.
			if (pTabAct.Param + jjljsj <= nCount)
			{
				bIsCan = true;
			}
		}

		return bIsCan;
	}
	#endregion

	private static int GetMissionMD( Shark.EMissionDataId eMissionDataId )
	{
		// Shorthand for reading one mission-data value by id.
		return GameManager.gameManager.MissionManager.Missions.GetMissionDataById( eMissionDataId );
	}


	#region 定时宝箱
	/// <summary>
	/// 检查是否能领夜间宝箱或周一宝箱
	/// </summary>
	/// <returns></returns>
	public bool CheckDingShiBaoXiang()
	{
		// The night box is offered between 19:00 and 21:59 server time if not yet claimed.
		DateTime time = ServerTimeHelper.GetCurDateTime();
		int nHour = Convert.ToInt32(time.Hour);
		if (!GameManager.gameManager.PlayerDataPool.IsAreadyGetNightBox && nHour >= 19 && nHour < 22)
		{
			return true;
		}

		// DayOfWeek gives Sunday as 0, so Sunday is moved to 7 and Monday stays 1.
		int nDay = Convert.ToInt32(time.DayOfWeek);
		if (nDay < 1)
		{
			nDay = 7;
		}

		if (!GameManager.gameManager.PlayerDataPool.IsAreadyGetMondayBox && nDay == 1)
		{
			return true;
		}
		
		return false;
	}
	#endregion

	#region 成长礼包红点
	public bool CheckGrowGift()
	{
		// A state of 1 means claimable, either in the extra-reward flag or in any entry of the two
		// reward-state lists.
		if (GameManager.gameManager.PlayerDataPool.ChengZhangLiBaoExtraRewardState == 1)
		{
			return true;
		}
		else
		{
			for (int i = 0; i < GameManager.gameManager.PlayerDataPool.ChengZhangLiBaoStateList.Count; i++)
			{
				if(GameManager.gameManager.PlayerDataPool.ChengZhangLiBaoStateList[i] == 1)
				{
					return true;
				}
			}

			for (int i = 0; i < GameManager.gameManager.PlayerDataPool.ZhanDouLiBaoStateList.Count; i++)
			{
				if(GameManager.gameManager.PlayerDataPool.ZhanDouLiBaoStateList[i] == 1)
				{
					return true;
				}
			}

			return false;
		}
	}

	#endregion

	#region 神王里练
	public bool CheckShenWangLiLian()
	{
		// completeCount counts the non-null rows, and haveReceivedCount counts those whose bit,
		// indexed by row ID, is set.
		int completeCount = 0;
		int haveReceivedCount = 0;
		List<Tab_ShenWangLiLian> allShenWangLiLian = DataInstance<Tab_ShenWangLiLian>.Instance.ListData;
		for (int i = 0; i < allShenWangLiLian.Count; i++)
		{
			Tab_ShenWangLiLian temp = allShenWangLiLian[i];
			if (temp == null)
			{
				continue;
			}
			completeCount++;

			int rewardStatue = 0;
			if (BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_ShenWangLiLian), temp.ID))
			{
				haveReceivedCount++;
				rewardStatue = 1;
			}
			else
			{
				// Any unclaimed row whose goal is already met returns true at once.
				if (ArtifactData.CheckArtifactConditionOK(temp.GoalType, temp.GoalNum, -1))
				{
					return true;
				}
			}
		}
		// Once artifact 205 is active there is never a red point; otherwise there is one when
		// every counted row has been claimed, which also holds for an empty table.
		if (GameManager.gameManager.PlayerDataPool.ArtifactData.IsArtifactActivated(205))
		{
			return false;
		}
		else if (completeCount <= haveReceivedCount)
		{//所有小类都领完了,大奖励还没激活;
			return true;
		}
		return false;
	}
	#endregion

	#region 6元问卷调查
	public bool CheckRewardSurveyRedPoint()
	{
		// A survey state of 2 never shows a red point.
		if (GameManager.gameManager.PlayerDataPool.SurveyRewardState != 2)
		{
			Tab_RewardSurveyConfig tabSurveyConfig = DataInstance<Tab_RewardSurveyConfig>.Instance.GetDataById(1);
			if (null != tabSurveyConfig)
			{
				//如果全部答完则直接显示小红点
				if (GameManager.gameManager.PlayerDataPool.SurveyAnswerNum == tabSurveyConfig.TitleNum)
				{
					// Clearing the first-open flag here is a side effect of the check, so it stays
					// false on later calls.
					GameManager.gameManager.PlayerDataPool.IsSurveyFristOpen = false;//answer over set false
					return true;
				}

				if (GameManager.gameManager.PlayerDataPool.IsSurveyFristOpen)
				{
					return true;
				}

			}
		}
		else
		{
			return false;
		}

		return false;
	}
	#endregion
	#region 在Oppo上在线累计签到提示
	public bool CheckOppoRedPoint()
	{
		bool bisCan = false;
		bool bRuleRedPoint = false;
		bool bCycleRedPoint = false;
		bool bDailyRedPoint = false;

		int lastRefreshTs = 0;
		if (ChanConnector.IsFromOppoGameCenter())
		{
			lastRefreshTs = GetMissionMD(Shark.EMissionDataId.EMDI_OppoSignCount);
			if (lastRefreshTs == Shark.TimeCheckHelp.CheckRefreshTime(lastRefreshTs, Shark.ERefreshType.UTC0)) bRuleRedPoint = false; else bRuleRedPoint = true;
		}

		System.DateTime date = ServerTimeHelper.GetCurDateTime();
		// Sunday is moved to 7, so the weekly bit index dayTime − 1 runs from 0 for Monday to 6
		// for Sunday.
		int dayTime = (int)date.DayOfWeek;
		if (dayTime == 0) dayTime = 7;

		int bitFlag = GetMissionMD(Shark.EMissionDataId.EMDI_OppoWeek);
		bCycleRedPoint = !BitOperator.GetBitFlag(bitFlag, dayTime - 1);

		lastRefreshTs = GetMissionMD(Shark.EMissionDataId.EMDI_OppoDay);
		if (lastRefreshTs == Shark.TimeCheckHelp.CheckRefreshTime(lastRefreshTs, Shark.ERefreshType.DayRefresh)) bDailyRedPoint = false; else bDailyRedPoint = true;


		bisCan = bRuleRedPoint || bCycleRedPoint || bDailyRedPoint;

		return false;
	}

	#endregion

	#region 开服集字红点
	public bool CheckKaiFuJiZiRedPoint()
	{
		// The table rows are copied into a pooled list, which is recycled on both exit paths.
		if (IsOpenCollect())
		{
			List<Tab_CollectActivity> oriAllData = DataInstance<Tab_CollectActivity>.Instance.ListData;
			List<Tab_CollectActivity> allData = MyListPool<Tab_CollectActivity>.Get();
			for (int i = 0; i < oriAllData.Count; i++)
			{
				allData.Add(oriAllData[i]);
			}

			bool bIsOk = true;
			// Rows are checked in table order except the last two; with 5 rows, indices 0 to 2 are
			// checked, and with 2 rows or fewer none are.
			if (allData.Count > 0)
			{
				// 弹最后次合成的
				for (int i = 0; i < allData.Count - 2; i++)
				{
					bIsOk = true;
					for (int j = 0; j < allData[i].ShowItemIDList.Count; j++)
					{
						// A −1 item id is skipped, and the entries after it are still checked.
						if (allData[i].ShowItemIDList[j] == -1)
						{
							continue;
						}

						int BagItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(allData[i].ShowItemIDList[j]);

						// The count list is read at the same index as the id list, so the two
						// lists must line up.
						if (BagItemCount < allData[i].ShowItemNumList[j])
						{
							// 如果背包的都没有凑满格子
							bIsOk = false;
							break;
						}
					}
					if (bIsOk)
					{
						// 如果能合成，弹出红点
						MyListPool<Tab_CollectActivity>.Recycle(allData);
						return true;
					}
				}
			}
			MyListPool<Tab_CollectActivity>.Recycle(allData);
		}
		return false;
	}

	public bool IsOpenCollect()
	{
		// The activity is open only when its function bit is set and the current server time has
		// not passed the end time.
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 148))
		{
			return false;
		}
		PlayerData playerdata = GameManager.gameManager.PlayerDataPool;
		long timeEnd = playerdata.CollectActivityEnd;
		// The end value is used as DateTime ticks; 0 or less means the activity is closed, and the
		// end instant itself still counts as open.
		if (timeEnd > 0)
		{
			DateTime dEnd = new DateTime(timeEnd);
			DateTime dNow = ServerTimeHelper.GetCurDateTime();
			if (dNow <= dEnd)
			{
				return true;
			}
		}
		return false;
	}
	#endregion

	#region 装备兑换红点
	private void CheckEquipExchangeFunc()
	{
		CheckEquipExchange();
	}

	/// <summary>
	/// When m_bIsGotoCopySceneShop is set and bIsCheck is false, the method returns false without
	/// touching the red point; the missing-row and too-few-items returns below also leave it
	/// unchanged.
	/// </summary>
	public bool CheckEquipExchange(bool bIsCheck = true)
	{
		bool bIsCan = false;

		if (GameManager.gameManager.PlayerDataPool.m_bIsGotoCopySceneShop && !bIsCheck)
		{
			return false;
		}

		// Row 1 supplies the consumed item and the minimum count checked before any award is
		// looked at.
		Tab_CopySceneShop consumeTab = DataInstance<Tab_CopySceneShop>.Instance.GetDataById(1);// 第一行消耗表ID是1 
		if (null == consumeTab)
		{
			return false;
		}
		int bagDeepConsumeItemCount = GameManager.gameManager.PlayerDataPool.m_oBackPack.GetItemCountByDataId(consumeTab.ConsumItemId);// 获取对应物品的数量
		if (bagDeepConsumeItemCount < consumeTab.ConsumNum)
		{
			return false;
		}

		int level = GameManager.gameManager.PlayerDataPool.m_AttrData.m_nLevel;// 玩家等级
		int mpId = GameManager.gameManager.PlayerDataPool.ChangeJobId;// 转职后的职业

		List<Tab_CopySceneShop> pCopySceneShopList = DataInstance<Tab_CopySceneShop>.Instance.ListData;
		for (int i = 0; i < pCopySceneShopList.Count; ++i)
		{
			// An award fits when its MenPaiRequire is positive, not above the player's job id, and
			// in the same block of ten. For example, job 32 fits requirement 31 but not 33 or 21.
			Tab_CopySceneShop pTabCopyScenceShop = pCopySceneShopList[i];
			Tab_CommonItem commonItemTab = DataInstance<Tab_CommonItem>.Instance.GetDataById(pTabCopyScenceShop.AwardItemId);
			if (null == commonItemTab)
			{
				continue;
			}
			// 当前职业可以使用(如果等级达到了 则可以兑换装备)
			if ((mpId >= commonItemTab.MenPaiRequire && commonItemTab.MenPaiRequire > 0) && mpId / 10 == commonItemTab.MenPaiRequire / 10)
			{
				if (level >= pTabCopyScenceShop.LevelLimit)
				{
					// A fitting award needs three times its ConsumNum at tier 6 or below and six
					// times above it; for example, ConsumNum 10 at tier 7 needs 60 items.
					int num = pTabCopyScenceShop.JieLvl <= 6 ? 3 : 6;
					if (IsEquipTiSheng(pTabCopyScenceShop))
					{
						if (bagDeepConsumeItemCount >= pTabCopyScenceShop.ConsumNum * num)
						{
							bIsCan = true;
							break;
						}
					}
				}
			}
		}

		if (bIsCan)
		{
			AddUpAndRedPoint(EUpAndRedPointType.Type_EquipExchange);
		}
		else
		{
			DelUpAndRedPoint(EUpAndRedPointType.Type_EquipExchange);
		}
		return bIsCan;
	}

	/// <summary>
	/// At tier 7 and above, true when any worn item in components 1, 4, 5, 6 or 7 scores below the
	/// shop's Score. Below tier 7, only the worn item in the award's own component is compared, and
	/// an empty slot counts as 0, so any positive Score gives true.
	/// </summary>
	public bool IsEquipTiSheng(Tab_CopySceneShop vShop)
	{
		Tab_CommonItem aAwardItemTabData = DataInstance<Tab_CommonItem>.Instance.GetDataById(vShop.AwardItemId);
		if( null == aAwardItemTabData )
			return false;

		//舍恶重生奖章
		if (vShop.JieLvl >= 7)
		{
			var myEquipList = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
			for (int i = 0; i < myEquipList.Count; i++) 
			{
				var myEquip = myEquipList[i];
				if (myEquip.GetEquipAttrTab.Component == 1 ||
				    myEquip.GetEquipAttrTab.Component == 4 ||
				    myEquip.GetEquipAttrTab.Component == 5 ||
				    myEquip.GetEquipAttrTab.Component == 6 ||
				    myEquip.GetEquipAttrTab.Component == 7)
				{
					//评分小于奖章则提示红点
					if (myEquip.GetCombatValue() < vShop.Score)
					{
						return true;
					}
				}
			}
			return false;
		}

		Tab_EquipAttr aRewardItemEquipTabData = DataInstance<Tab_EquipAttr>.Instance.GetDataById(vShop.AwardItemId);

		if( null == aRewardItemEquipTabData )
			return false;

		int nComponent = aRewardItemEquipTabData.Component;//当前兑换装备的部位
		CItem equipedItem = GameManager.gameManager.PlayerDataPool.m_oEquipPack.GetEquipedItemByComponent(nComponent);

		long nLocalEquipedPower = 0;
		long nRewardItemEquipedPower = vShop.Score;//兑换奖励所需评分
		if ( null == equipedItem )
		{
			nLocalEquipedPower = 0;
		}
		else
		{
			nLocalEquipedPower = equipedItem.GetCombatValue();
		}

		if (nLocalEquipedPower < nRewardItemEquipedPower)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// 获得兑换界面的提示等阶
	/// </summary>
	/// <returns></returns>
	public void GetRecommendMaxJie(ref int MaxJie, ref int MaxCount)
	{
		// Only raises the ref values, so the caller's starting MaxJie acts as a floor. The
		// comparison is strict, so among equal tiers the first fitting row wins, and MaxCount
		// comes from that same row.
		List<Tab_CopySceneShop> pCopySceneShopList = DataInstance<Tab_CopySceneShop>.Instance.ListData;
		if (null == pCopySceneShopList || pCopySceneShopList.Count <= 0)
		{
			return;
		}
		int level = GameManager.gameManager.PlayerDataPool.m_AttrData.m_nLevel;
		int mpId = GameManager.gameManager.PlayerDataPool.ChangeJobId;

		Tab_CopySceneShop pTabCopyScenceShop = null;
		Tab_CommonItem commonItemTab = null;
		for (int i = 0; i < pCopySceneShopList.Count; ++i)
		{
			pTabCopyScenceShop = pCopySceneShopList[i];
			commonItemTab = DataInstance<Tab_CommonItem>.Instance.GetDataById(pTabCopyScenceShop.AwardItemId);
			if(null == commonItemTab)
				continue;
			// 当前职业可以使用
			if ((mpId >= commonItemTab.MenPaiRequire && commonItemTab.MenPaiRequire > 0) && mpId / 10 == commonItemTab.MenPaiRequire / 10)
			{
				if (level >= pTabCopyScenceShop.LevelLimit)
				{
					{
						if (pTabCopyScenceShop.JieLvl > MaxJie)
						{
							MaxJie = pTabCopyScenceShop.JieLvl;
							MaxCount = pTabCopyScenceShop.ConsumNum;
						}
					}
				}
			}
		}
	}

	#endregion

	#region 坐骑寻养红点
	// 坐骑寻养红点逻辑
	public void CheckXunYang()
	{
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 17))
		{
			return;
		}
		// Both values are computed first, and CheckShengLingRedPoint is evaluated only when both
		// are false.
		bool bIsCanTrain = GameManager.gameManager.PlayerDataPool.m_PetData.CanShowTrainRedPoint();
		bool bIsCanPetStone = GameManager.gameManager.PlayerDataPool.m_PetSoulStoneData.CanShowRedPoint(1);
		bool bIsCan = (bIsCanTrain || bIsCanPetStone || CheckShengLingRedPoint());
		// Type_ZuoQiXunYang follows the training check alone, while the top-left Type_Pet red
		// point follows any of the three.
		if (bIsCanTrain)
		{
			AddUpAndRedPoint(EUpAndRedPointType.Type_ZuoQiXunYang);
		}
		else
		{
			DelUpAndRedPoint(EUpAndRedPointType.Type_ZuoQiXunYang);
		}
		if (bIsCan)
		{
			AddOtherRedPoint(ETopLeftRedPointType.Type_Pet);
		}
		else
		{
			DelOtherRedPoint(ETopLeftRedPointType.Type_Pet);
		}
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);// 底部菜单更新红点
	}
	#endregion

	#region 坐骑兽魂红点
	// 坐骑兽魂红点逻辑
	public void CheckShouHun()
	{
		// Uses the same function bit as CheckXunYang and fires no bottom-menu event.
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 17))
		{
			return;
		}
		if (GameManager.gameManager.PlayerDataPool.PetSoulStoneData.CanShowRedPoint(1))
		{
			AddUpAndRedPoint(EUpAndRedPointType.Type_ZuoQiShouHun);
		}
		else
		{
			DelUpAndRedPoint(EUpAndRedPointType.Type_ZuoQiShouHun);
		}
	}
	#endregion

	#region 随从红点
	public void CheckSuiCong()
	{
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 1))
		{
			return;
		}
		// The star-soul data alone decides the top-left Type_StarSoul red point.
		if (GameManager.gameManager.PlayerDataPool.StarSoulData.CanShowStarSoulRedPonit())
		{
			AddOtherRedPoint(ETopLeftRedPointType.Type_StarSoul);
		}
		else
		{
			DelOtherRedPoint(ETopLeftRedPointType.Type_StarSoul);
		}
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);// 底部菜单更新红点
	}
	#endregion

	#region 神纹红点
	public void CheckShenWen()
	{
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 136))
		{
			return;
		}
		// The rune check drives both the ShenWen red point and the top-left Rune red point
		// together, so the two always match after this call.
		if (GameManager.gameManager.PlayerDataPool.RuneData.CanShowRedPoint())
		{
			AddUpAndRedPoint(EUpAndRedPointType.Type_ShenWen);

			AddOtherRedPoint(ETopLeftRedPointType.Type_Rune);
		}
		else
		{
			DelUpAndRedPoint(EUpAndRedPointType.Type_ShenWen);

			DelOtherRedPoint(ETopLeftRedPointType.Type_Rune);
		}
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);// 底部菜单更新红点
	}
	#endregion
}
