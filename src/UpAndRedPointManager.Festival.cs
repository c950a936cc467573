using System;
using System.Collections.Generic;
using Games.GlobeDefine;
using Shark;

public partial class UpAndRedPointManager
{
	// Pages 4 and 5 (RechargeAndConsumePanel 103/104): inside the window XianYuMainPanel shows
	// the tab in, a reached gold tier of the current reward row whose bit, at the tier's index,
	// is still clear (the CheckOneConsumeRedPoint rule).
	public bool CheckTotalRechargeRedPoint()
	{
		ServerConfig cfg = GameManager.gameManager.ServerCfg;
		DateTime curTime = ServerTimeHelper.GetCurDateTime();
		if (curTime < cfg.TotalRechargeStartTime || curTime > cfg.TotalRechargeEndTime)
		{
			return false;
		}
		return CheckRechargeAndConsumeTiers(103, EMissionDataId.Mission_Data_Total_Recharge, EMissionDataId.EMissionDataId_ConsumeRewardMd);
	}

	public bool CheckTotalConsumeRedPoint()
	{
		ServerConfig cfg = GameManager.gameManager.ServerCfg;
		DateTime curTime = ServerTimeHelper.GetCurDateTime();
		if (curTime < cfg.TotalConsumeStartTime || curTime > cfg.TotalConsumeEndTime)
		{
			return false;
		}
		return CheckRechargeAndConsumeTiers(104, EMissionDataId.EMissionDataId_RechargeAndConsumeConsumeRecord, EMissionDataId.EMissionDataId_ConsumeRewardMd);
	}

	private bool CheckRechargeAndConsumeTiers(int baseId, EMissionDataId recordId, EMissionDataId rewardBitsId)
	{
		Tab_RechargeAndConsumeBase baseTab = DataInstance<Tab_RechargeAndConsumeBase>.Instance.GetDataById(baseId);
		if (baseTab == null)
		{
			return false;
		}
		Tab_SYHRechargeAndConsumeReward reward = DataInstance<Tab_SYHRechargeAndConsumeReward>.Instance.GetDataById(GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)baseTab.RewardMD));
		if (reward == null)
		{
			return false;
		}
		int record = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(recordId);
		int bits = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(rewardBitsId);
		for (int i = 0; i < reward.GoldList.Count; i++)
		{
			if (reward.GoldList[i] > 0 && record >= reward.GoldList[i] && !BitOperator.GetBitFlag(bits, i))
			{
				return true;
			}
		}
		return false;
	}

	// Pages 1 and 19: inside the sign-in window, a day reached by the sign-in counter whose
	// mark bit is still clear (the rule CheckMeFestivalSignIn uses for the same mission data).
	public bool CheckFestivalSignIn()
	{
		return CheckSignInWindow(GameManager.gameManager.ServerCfg.FestivalSignInStart, GameManager.gameManager.ServerCfg.FestivalSignInEnd, GameManager.gameManager.ServerCfg.SignInActivityBaseId);
	}

	public bool CheckFestivalSignIn2()
	{
		return CheckSignInWindow(GameManager.gameManager.ServerCfg.FestivalSignInStart2, GameManager.gameManager.ServerCfg.FestivalSignInEnd2, GameManager.gameManager.ServerCfg.SignInActivityBaseId2);
	}

	private bool CheckSignInWindow(DateTime start, DateTime end, int baseId)
	{
		DateTime curTime = ServerTimeHelper.GetCurDateTime();
		Tab_SYHXianYuShengHuiBase baseTab = DataInstance<Tab_SYHXianYuShengHuiBase>.Instance.GetDataById(baseId);
		if (curTime < start || curTime >= end || baseTab == null)
		{
			return false;
		}
		int signIn = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.ME_FESTIVAL_SIGN_IN);
		int mark = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.ME_FESTIVAL_SIGN_IN_MARK);
		for (int Index = 1; Index <= baseTab.EndId - baseTab.StartId && Index <= signIn; Index++)
		{
			if ((mark & (1 << Index)) == 0)
			{
				return true;
			}
		}
		return false;
	}

	// Page 17: the Fescarnical page only shows its window; the point marks it while open.
	public bool CheckFescarnical()
	{
		DateTime curTime = ServerTimeHelper.GetCurDateTime();
		return curTime >= GameManager.gameManager.ServerCfg.FesCarnivalStartTime && curTime < GameManager.gameManager.ServerCfg.FesCarnivalEndTime;
	}

	// Pages 11, 21, 26 (FestivalShopLogic.InitShop arguments): inside the window, an entry
	// whose buy button FestivalShopItem.OnEcharge would show (buys left, cost covered).
	public bool CheckFestivalShop()
	{
		ServerConfig cfg = GameManager.gameManager.ServerCfg;
		return CheckFestivalShopEntries(EMissionDataId.Festival, cfg.FestivalShopStart, cfg.FestivalShopEnd, GameManager.gameManager.PlayerDataPool.FestivalShopInfo);
	}

	public bool CheckFestivalShop2()
	{
		ServerConfig cfg = GameManager.gameManager.ServerCfg;
		return CheckFestivalShopEntries(EMissionDataId.Festival2, cfg.FestivalShopStart2, cfg.FestivalShopEnd2, GameManager.gameManager.PlayerDataPool.FestivalShopInfo2);
	}

	public bool CheckFestivalShop3()
	{
		ServerConfig cfg = GameManager.gameManager.ServerCfg;
		return CheckFestivalShopEntries(EMissionDataId.Festival3, cfg.FestivalShopStart3, cfg.FestivalShopEnd3, GameManager.gameManager.PlayerDataPool.FestivalShopInfo3);
	}

	private bool CheckFestivalShopEntries(EMissionDataId missionDataId, DateTime start, DateTime end, List<FestivalShopItemInfo> shopInfo)
	{
		DateTime curTime = ServerTimeHelper.GetCurDateTime();
		if (curTime < start || curTime >= end || shopInfo == null)
		{
			return false;
		}
		for (int i = 0; i < shopInfo.Count; i++)
		{
			FestivalShopItemInfo info = shopInfo[i];
			int left = info.CanBuyNum - GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)((int)missionDataId + info.ItemIndex - 1));
			long have = info.ConsumMoney < 0 ? GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(info.ConsumItemId) : GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(info.ConsumMoney);
			if (left > 0 && info.ConsumNum <= have)
			{
				return true;
			}
		}
		return false;
	}

	// Page 14: a box of the current layer (ActivityUtils.GetCutLayerGift) whose target the
	// points reach and whose two record bits are clear (TreasurePlaceBoxItem's open, not-got state).
	public bool CheckTreasurePlace()
	{
		int point = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_CangBaoHuiPoint);
		int records = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(GetTreasureLayerState(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_CurLayer)));
		List<Tab_SYHCangBaoHuiAward> gifts = ActivityUtils.GetCutLayerGift();
		for (int i = 0; i < gifts.Count; i++)
		{
			bool got = (records & (1 << gifts[i].GetIndex)) != 0 || (records & (1 << (gifts[i].GetIndex + 1))) != 0;
			if (point >= gifts[i].TargetPoint && !got)
			{
				return true;
			}
		}
		return false;
	}

	private EMissionDataId GetTreasureLayerState(int nLayer)
	{
		switch (nLayer)
		{
			case 0: return EMissionDataId.MDI_GetTreaureLayerOne;
			case 1: return EMissionDataId.MDI_GetTreaureLayerTwo;
			case 2: return EMissionDataId.MDI_GetTreaureLayerThree;
			case 3: return EMissionDataId.MDI_GetTreaureLayerFour;
		}
		return EMissionDataId.eMDI_NULL;
	}

	// Page 23: free rolls, finished daily missions not yet rewarded, or exchangeable items.
	public bool CheckLuckyRoll()
	{
		return GameManager.gameManager.PlayerDataPool.LuckyRollNewData.CheckLuckyRollRedPoint();
	}

	// Page 24: finished roll missions whose reward is not taken.
	public bool CheckRollMission()
	{
		return GameManager.gameManager.PlayerDataPool.LuckyRollNewData.CheckDailyMissionRedPoint();
	}

	// Page 25: an XingWen shop entry LuckyRollShopItem.OnEcharge lights (buys left, balance covers).
	public bool CheckStarGrain()
	{
		List<FestivalShopItemInfo> info = GameManager.gameManager.PlayerDataPool.XingWenShopInfo;
		if (info == null)
		{
			return false;
		}
		long num = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MissionDataTimeLimitActivity);
		for (int i = 0; i < info.Count; i++)
		{
			int canGetNum = info[i].CanBuyNum - GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.LuckyRollShopSelectNum + info[i].ItemIndex - 1);
			if (canGetNum > 0 && info[i].ConsumNum <= num)
			{
				return true;
			}
		}
		return false;
	}

	// Page 13: TianXingBaoGe.SetBtnRedPoint's rule, gift unlocked and not yet taken.
	public bool CheckTianXingBaoGe()
	{
		bool isOpenLiSui = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMFI_IsJiHuoTXBG);
		return isOpenLiSui && !GameManager.gameManager.PlayerDataPool.bTianXingBaoGeReward;
	}

	// Mall (Tab_ShopClass 1): a goods row of one of its shop types that costs nothing.
	public bool CheckShangChengTab()
	{
		Tab_ShopClass shopClass = DataInstance<Tab_ShopClass>.Instance.GetDataById(1);
		if (shopClass == null)
		{
			return false;
		}
		List<Tab_ShopItem> listData = DataInstance<Tab_ShopItem>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			if (shopClass.TypeIDList.Contains(listData[i].ID / 1000000) && IsShangChengItemCanBuy(listData[i].ID))
			{
				return true;
			}
		}
		return false;
	}

	public bool IsShangChengItemCanBuy(int itemId)
	{
		Tab_ShopItem shopItem = DataInstance<Tab_ShopItem>.Instance.GetDataById(itemId);
		return shopItem != null && shopItem.PayGold <= 0;
	}
}
