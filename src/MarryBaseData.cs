/*
 * Keeps the player's marriage data: the XinWu step, level, experience and activation, both gift
 * boxes, the shop list and the daily mission rewards. The Init methods take the first server
 * structures. UpdateMarryXinWuInfo and UpdateMarryRewardList apply later messages and fire UI
 * events. The CanShow methods derive red-point states from this data, config tables, backpack
 * counts and function-open bits.
 */
using System.Collections.Generic;
using Shark;

/// <summary>
/// 婚宴基础数据
/// </summary>
public class MarryBaseData
{
	/// <summary>
	/// 新婚大礼进阶等级
	/// </summary>
	public int XinWuStep;
	/// <summary>
	/// 新婚大礼等级
	/// </summary>
	public int XinWuLevel;
	/// <summary>
	/// 新婚大礼经验
	/// </summary>
	public int XinWuExp;
	/// <summary>
	/// 新婚大礼激活状态，true 激活，false 未激活
	/// </summary>
	public bool XinWuStatus;
	/// <summary>
	/// 对方礼盒信息
	/// </summary>
	public SMDMarryGiftInfo PartnerGiftInfo;
	/// <summary>
	/// 我的礼盒信息
	/// </summary>
	public SMDMarryGiftInfo MyGiftInfo;
	/// <summary>
	/// 对方礼盒信息
	/// </summary>
	public void InitPartnerGiftInfo(SMDMarryGiftInfo vInfo)
	{
		if(PartnerGiftInfo == null)
		{
			PartnerGiftInfo = new SMDMarryGiftInfo();
		}
		// The passed object is stored as is, replacing any earlier one.
		PartnerGiftInfo = vInfo;

	}
	/// <summary>
	/// 我的礼盒信息
	/// </summary>
	public void InitMyGiftInfo(SMDMarryGiftInfo vInfo)
	{
		if (MyGiftInfo == null)
		{
			MyGiftInfo = new SMDMarryGiftInfo();
		}
		MyGiftInfo = vInfo;
	}
	/// <summary>
	/// 更新新婚大礼系统数据
	/// </summary>
	/// <param name="vMsg"></param>
	public void UpdateMarryXinWuInfo(GC_MarryXinWuLevelUp_Ret vMsg)
	{
		XinWuStep = vMsg.XinWuStepLevel;
		XinWuLevel = vMsg.XinWuLevel;
		// The event fires only on a changed value. A changed experience passes whether the message
		// is both quick-specified and quick; a changed status passes false. One message can
		// therefore fire the event twice.
		if(XinWuExp !=vMsg.XinWuExp)
		{
			XinWuExp = vMsg.XinWuExp;
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateMarryXinWuData, vMsg.IsQuickSpecified && vMsg.IsQuick);

		}

		if(XinWuStatus != vMsg.XinWuStatus)
		{
			XinWuStatus = vMsg.XinWuStatus;
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateMarryXinWuData, false);
		}
	}
	/// <summary>
	/// 初始化新婚大礼系统数据
	/// </summary>
	/// <param name="vInfo"></param>
	public void InitMarryXinWuInfo(SMDMarryXinWuInfo vInfo)
	{
		XinWuStep = vInfo.XinWuStepLevel;
		XinWuLevel = vInfo.XinWuLevel;
		XinWuExp = vInfo.XinWuExp;
		XinWuStatus = vInfo.XinWuStatus;
	}
	/// <summary>
	/// 是否可以显示新婚大礼升阶红点
	/// </summary>
	/// <returns></returns>
	public bool CanShowMarryXinWuRedPoint()
	{
		// Needs both the current and the next level rows, plus at least one of the current row's
		// PayItemID in the backpack.
		Tab_MarryXinWuBase nowTab = DataInstance<Tab_MarryXinWuBase>.Instance.GetDataById(XinWuLevel);
		if (nowTab == null)
		{
			return false;
		}
		Tab_MarryXinWuBase nextTab = DataInstance<Tab_MarryXinWuBase>.Instance.GetDataById(XinWuLevel + 1);
		if (nextTab == null)
		{
			return false;
		}
		int itemId = nowTab.PayItemID;
		int haveItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
		return haveItemCount >= 1;
	}

	/// <summary>
	/// 是否可以显示新婚大礼宝盒红点
	/// </summary>
	/// <returns></returns>
	public bool CanShowMarryGiftBoxRedPoint()
    {
		// With an active box, the dot shows when either the daily award status or the fast award
		// status is false.
		if(MyGiftInfo == null)
        {
			return false;
        }
		if(!MyGiftInfo.ActiveStatus)
        {
			return false;
        }
		if(!MyGiftInfo.AwardDayStatus)
        {
			return true;
        }
		if(!MyGiftInfo.FastAwardStatus)
        {
			return true;
        }
		return false;
    }

    #region 婚宴商店
	/// <summary>
	/// 婚宴商店物品列表
	/// </summary>
	public List<MarryShopItemData> ShopDataList { get; set; }
	/// <summary>
	/// 更新婚宴商店物品信息
	/// </summary>
	/// <param name="vItem"></param>
	public void UpdateMarryShopItem(MarryShopItemData vItem)
    {
		// Replaces the first entry with the same TabId by the new object; an unknown TabId leaves
		// the list unchanged.
		for (int i = 0; i < ShopDataList.Count; i++)
		{
			MarryShopItemData shopItem = ShopDataList[i];
			if(shopItem.TabId == vItem.TabId)
            {
				shopItem = vItem;
				ShopDataList[i] = shopItem;
				break;
			}
		}
    }
	/// <summary>
	/// 婚宴商品排序 已达到限购数量往后排
	/// </summary>
	/// <param name="a"></param>
	/// <param name="b"></param>
	/// <returns></returns>
	private int SortShopItem(MarryShopItemData a, MarryShopItemData b)
    {
		if(a.Count >= a.SunCount)
        {
			return 1;
		}
		if(b.Count >= a.SunCount)
        {
			return 1;
		}
		return a.TabId - b.TabId;
    }
    #endregion

    #region 婚宴任务
	/// <summary>
	/// 婚宴任务完成数据
	/// </summary>
	public SMDMarryDailyMission MarryDailyMission { get; set; }
	/// <summary>
	/// 婚宴任务奖励数据
	/// </summary>
	public SMDMarryRewardData MarryRewardData { get; set; }
	/// <summary>
	/// 婚宴任务奖励状态列表
	/// </summary>
	/// <param name="rewardState"></param>
	public void UpdateMarryRewardList(List<int> rewardState)
    {
		// Replaces the whole state list, then fires the item-list, tab red-point and all red-point
		// events, in that order.
		MarryRewardData.MarryRewardState = rewardState;
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateMarryMissionItemList);
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateMarryTabRedPoint);
		CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
	}
	/// <summary>
	/// 是否可以显示婚宴任务红点
	/// </summary>
	/// <returns></returns>
	public bool CanShowMarryMissionRedPoint()
	{
		if(MarryRewardData == null)
        {
			return false;
        }
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunction.MarryMissionOpenFlag))
		{
			return false;
		}
		int score = MarryRewardData.MarryLovePoints;
		List<Tab_MarryActivityMissionReward> rewardList = DataInstance<Tab_MarryActivityMissionReward>.Instance.ListData;
		int tabIndex = 0;
		// Rows of other activity types are skipped without advancing tabIndex, so states line up
		// only with matching rows. For example, with rows of types A, B, A and current type A, the
		// second A row reads state 1. The scan stops once the state list runs out.
		for (int i = 0; i < rewardList.Count; i++)
		{
			Tab_MarryActivityMissionReward tab = rewardList[i];
			if (tab.ActivityType != GameManager.gameManager.ServerCfg.MarryPerfectActivityType)
			{
				continue;
			}
			if(tabIndex > MarryRewardData.MarryRewardState.Count - 1)
            {
				break;
			}
			// The dot shows for the first matching row whose state is 0 and whose ScoreLimit the
			// love points reach.
			int state = MarryRewardData.MarryRewardState[tabIndex];
			//分数足够并且奖励未领取
			if (score >= tab.ScoreLimit && state == 0)
			{
				return true;
			}
			tabIndex++;
		}
		return false;
	}

    #endregion
}
