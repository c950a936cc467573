/*
 * Caches merge-consume rank data per activity id from server replies and answers the checks the
 * rank panels need. UpdateMergeConsumeRankData fills two dictionaries: one holds the full rank
 * list and one holds the player's own entry. The getters read them back by activity id. Activity
 * records come from the server config list, found by base id, by activity id, or by a reward row's
 * type and group. Their tick-based start and end times drive the open and rank-window checks,
 * which CheckMergeRankRedPoint chains with the reward table.
 */
using System;
using System.Collections.Generic;
using Shark;
using UnityEngine;

public class MergeConsumeRankData
{
	public int CurOpenBaseID = -1;
	
	/// <summary>
	/// Full rank list per activity id; written only when a reply has Action 0 and non-null Data.
	/// </summary>
	Dictionary<int, SMDRankActivityData> m_MergeConsumeRankDic;
	/// <summary>
	/// The player's own rank entry per activity id; IntParam3 is read as the rank and IntParam4
	/// chooses between award states 1 and 2.
	/// </summary>
	Dictionary<int, SMDRankUnit> m_MyRankUnitDic;

	public MergeConsumeRankData()
	{
		m_MergeConsumeRankDic = new Dictionary<int, SMDRankActivityData>();
		m_MyRankUnitDic = new Dictionary<int, SMDRankUnit>();
	}

	public void UpdateMergeConsumeRankData(GC_MergeRankActivity_Ret vMsg)
	{
		if (vMsg == null)
		{
			return;
		}

		// Only Action 0 replaces the stored list, but the player's own unit below is stored for
		// any action; a null Data or Unit leaves the previous entry in place.
		if (vMsg.Action == 0)
		{
			if (vMsg.Data != null)
			{
				if (m_MergeConsumeRankDic.ContainsKey(vMsg.ActivityId))
				{
					m_MergeConsumeRankDic[vMsg.ActivityId] = vMsg.Data;
				}
				else
				{
					m_MergeConsumeRankDic.Add(vMsg.ActivityId, vMsg.Data);
				}
			}
		}

		if (vMsg.Unit != null)
		{
			if (m_MyRankUnitDic.ContainsKey(vMsg.ActivityId))
			{
				m_MyRankUnitDic[vMsg.ActivityId] = vMsg.Unit;
			}
			else
			{
				m_MyRankUnitDic.Add(vMsg.ActivityId, vMsg.Unit);
			}
		}
	}

	public SMDRankUnit GetMyRankUnit(int activityId)
	{
		if (m_MyRankUnitDic.ContainsKey(activityId))
		{
			return m_MyRankUnitDic[activityId];
		}

		return null;
	}

	public SMDRankActivityData GetMergeConsumeRankList(int activityId)
	{
		if (m_MergeConsumeRankDic.ContainsKey(activityId))
		{
			return m_MergeConsumeRankDic[activityId];
		}

		return null;
	}

	public bool IsMainPlayerData(long userId)
	{
		if (userId == ObjManager.Instance.MainPlayer.GUID)
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// Returns -1 when the reward row is missing. Returns 0 outside the rank window, for rows whose
	/// acceptType is not 0, when no own unit is cached, or when the rank lies outside
	/// rankMin..rankMax (both inclusive). Otherwise returns 2 if IntParam4 is 1, else 1. Example:
	/// rankMin 4, rankMax 10, IntParam3 7, IntParam4 0 gives 1.
	/// </summary>
	public int GetRankAwardStateById(int id, int activityId)
	{
		Tab_MergeRankReward tabReward = DataInstance<Tab_MergeRankReward>.Instance.GetDataById(id);

		if (tabReward == null)
		{
			return -1;
		}

		// The window comes from the reward row's own type and group, not from activityId.
		if (!IsRankTime(id))
		{
			return 0;
		}

		if (tabReward.acceptType == 0)
		{
			if (m_MyRankUnitDic != null && m_MyRankUnitDic.ContainsKey(activityId))
			{
				int value = m_MyRankUnitDic[activityId].IntParam3;
				
				if (value >= tabReward.rankMin && value <= tabReward.rankMax)
				{
					if (m_MyRankUnitDic[activityId].IntParam4 == 1)
					{
						return 2;
					}
					return 1;
				}
				return 0;
			}	
		}
		
		return 0;
	}

	public SMDActivityTrigger GetActivityDataByBaseId(int baseId)
	{
		ServerConfig serverConfig = GameManager.gameManager.ServerCfg;

		if (serverConfig.MergeConsumeActivitys == null)
		{
			return null;
		}
		
		for (int i = 0; i < serverConfig.MergeConsumeActivitys.Count; ++i)
		{
			if (serverConfig.MergeConsumeActivitys[i].BaseId == baseId)
			{
				return serverConfig.MergeConsumeActivitys[i];
			}
		}

		return null;
	}

	public SMDActivityTrigger GetActivityDataByActivityId(int activityId)
	{
		ServerConfig serverConfig = GameManager.gameManager.ServerCfg;

		if (serverConfig.MergeConsumeActivitys == null)
		{
			return null;
		}
		
		for (int i = 0; i < serverConfig.MergeConsumeActivitys.Count; ++i)
		{
			if (serverConfig.MergeConsumeActivitys[i].ActivityId == activityId)
			{
				return serverConfig.MergeConsumeActivitys[i];
			}
		}

		return null;
	}

	/// <summary>
	/// Compares the reward row's tpye with Kind and its group with Group; the first matching
	/// activity in the config list wins.
	/// </summary>
	public SMDActivityTrigger GetActivityDataByConfigId(int configId)
	{
		Tab_MergeRankReward tabReward = DataInstance<Tab_MergeRankReward>.Instance.GetDataById(configId);
		if (tabReward == null)
		{
			return null;
		}
		
		ServerConfig serverConfig = GameManager.gameManager.ServerCfg;

		if (serverConfig.MergeConsumeActivitys != null)
		{
			for (int i = 0; i < serverConfig.MergeConsumeActivitys.Count; ++i)
			{
				if (tabReward.tpye == serverConfig.MergeConsumeActivitys[i].Kind &&
				    tabReward.group == serverConfig.MergeConsumeActivitys[i].Group)
				{
					return serverConfig.MergeConsumeActivitys[i];
				}
			}
		}


		return null;
	}

	public bool IsOpenActivityByBaseId(int baseId)
	{
		SMDActivityTrigger activityData = GetActivityDataByBaseId(baseId);

		if (activityData != null)
		{
			System.DateTime ServerTime = ServerTimeHelper.GetCurDateTime();
			// StartTime and EndTime are taken as DateTime ticks; the window includes the start and
			// excludes the end.
			DateTime StartTime = new DateTime(activityData.StartTime);
			DateTime EndTime = new DateTime(activityData.EndTime);

			if (ServerTime >= StartTime && ServerTime < EndTime)
			{
				return true;
			}
		}
		
		return false;
	}

	/// <summary>
	/// True only in the 24 hours before EndTime, with both ends excluded. Example: EndTime 20:00 on
	/// day 10 gives true from just after 20:00 on day 9 until just before 20:00 on day 10.
	/// </summary>
	public bool IsRankTime(int configid)
	{
		SMDActivityTrigger activityData = GetActivityDataByConfigId(configid);
		if (activityData == null)
		{
			return false;
		}
		System.DateTime OpenEndTime = new DateTime(activityData.EndTime);
		System.DateTime OpenEndTime_24h = OpenEndTime.AddDays(-1f);
		System.DateTime ServerTime = ServerTimeHelper.GetCurDateTime();

		if (ServerTime < OpenEndTime && ServerTime > OpenEndTime_24h)
		{
			return true;
		}
		else
		{
			return false;
		}
	}

	/// <summary>
	/// Uses the same window as IsRankTime, found by activity id; the loop stops at the first
	/// matching id, so a later duplicate is never checked.
	/// </summary>
	public bool IsRankTimeByActivityID(int activityId)
	{
		ServerConfig serverConfig = GameManager.gameManager.ServerCfg;

		if (serverConfig.MergeConsumeActivitys == null)
		{
			return false;
		}
		
		for (int i = 0; i < serverConfig.MergeConsumeActivitys.Count; ++i)
		{
			if (serverConfig.MergeConsumeActivitys[i].ActivityId == activityId)
			{
				SMDActivityTrigger activityData = serverConfig.MergeConsumeActivitys[i];
				System.DateTime OpenEndTime = new DateTime(activityData.EndTime);
				System.DateTime OpenEndTime_24h = OpenEndTime.AddDays(-1f);
				System.DateTime ServerTime = ServerTimeHelper.GetCurDateTime();

				if (ServerTime < OpenEndTime && ServerTime > OpenEndTime_24h)
				{
					return true;
				}
				
				break;
			}
		}
		
		return false;
	}

	public System.DateTime GetActivityEndTimeByBaseId(int baseId)
	{
		SMDActivityTrigger activityData = GetActivityDataByBaseId(baseId);
		if (activityData != null)
		{
			return new DateTime(activityData.EndTime);
		}
		
		return new DateTime(1970, 1, 1);
	}

	public bool CheckMergeRankRedPoint(int baseId)
	{
		Tab_ActivityBase tabBase = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
		if (tabBase == null)
		{
			return false;
		}
		
		// A FunctionBaseID of 0 or less skips the function-open bit check.
		if (tabBase.FunctionBaseID>0)
		{
			if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, tabBase.FunctionBaseID))
			{
				return false;
			}
		}
		
		//2、是否开启当前活动
		if (!IsOpenActivityByBaseId(baseId))
		{
			return false;
		}
		
		SMDActivityTrigger activityTrigger = GetActivityDataByBaseId(baseId);
		if (activityTrigger == null)
		{
			return false;
		}

		// Scans every reward row, not only this activity's, and returns on the first claimable
		// one; state 2 does not count.
		var tabRewardList = DataInstance<Tab_MergeRankReward>.Instance.ListData;
		for (int i = 0; i < tabRewardList.Count; ++i)
		{
			var tabReward = tabRewardList[i];

			if (tabReward.acceptType == 0)	//累计结算领取
			{
				int state = GetRankAwardStateById(tabReward.ID, activityTrigger.ActivityId);
				if (state == 1)
				{
					return true;
				}
			}
			else if (tabReward.acceptType == 1)	//每日登录领取
			{
				if (CanGetDailyAward(tabReward.ID))
				{
					return true;
				}
			}
		}

		return false;
	}

	public bool CanGetDailyAward(int configId)
	{
		SMDActivityTrigger activityTrigger = GetActivityDataByConfigId(configId);
		if (activityTrigger == null)
		{
			return false;
		}
		// The mission slot is offset from the red-point mission id by Kind minus 50. Example: Kind
		// 52 reads the mission two places after eDailyMission_MergeConsumeRankRedPoint.
		int index = activityTrigger.Kind - 50;
		int missionID = (int) EMissionDataId.eDailyMission_MergeConsumeRankRedPoint + index;

		int eTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId) missionID);
		// The stored value is divided by 1000 before the daily refresh check; any result different
		// from the stored value makes the award claimable.
		int resTime = TimeCheckHelp.CheckRefreshTime(eTime / 1000, ERefreshType.eRefreshType_Daily);

		if (eTime != resTime)
		{
			return true;
		}
		
		return false;
	}
}
