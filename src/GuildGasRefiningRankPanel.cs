/*
 * Shows a guild points leaderboard with a countdown to the activity's end time. Init copies and
 * sorts the supplied entries, fills up to ten grid rows, and sets the player's own rank and score.
 * It then stores the end moment as a Time.time deadline in m_fResidueTime. Update compares
 * Time.time against that deadline: before it, FormatTime redraws the countdown; after it, or once
 * isEnd is set, TimeOut shows the timed-out text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Shark;
using UnityEngine;

internal class GuildGasRefiningRankPanel : ComponentBase
{
	private UICustomWrapContent m_grid;

	private UILabel m_rank;

	private UILabel m_score;

	private UILabel m_TimeLimit;

	private GameObject m_noRank;

	/// <summary>
	/// Deadline measured on the Time.time clock, so the countdown needs no further server reads
	/// after Init.
	/// </summary>
	private double m_fResidueTime = 0.0;

	/// <summary>
	/// Set by TimeOut and cleared by Init; while true, Update keeps showing the timed-out text even
	/// if the deadline has not passed.
	/// </summary>
	private bool isEnd = false;

	public override void Awake()
	{
		this.InitInspecter();
		base.CreateUpdateTimer(UpdateTimerType.OneThousand);
	}

	public override void Update()
	{
		if (Time.time < m_fResidueTime && !this.isEnd)
		{
			this.FormatTime();
		}
		else
		{
			this.TimeOut();
		}
	}

	private void InitInspecter()
	{
		AttributeList attrList = GetAttrList();
		m_grid = attrList.m_lstGameObj[0].GetComponent<UICustomWrapContent>();
		m_noRank = attrList.m_lstGameObj[1];
		m_rank = attrList.m_lstLabel[0];
		m_score = attrList.m_lstLabel[1];
		m_TimeLimit = attrList.m_lstLabel[2];
	}

	public void Init(List<GuildTotalPointData> vList)
	{
		// Binds the labels and grid again so that Init works even if it is called before Awake has
		// run.
		this.InitInspecter();
		List<GuildTotalPointData> list = new List<GuildTotalPointData>();
		list.AddRange(vList);
		// The order is highest TotalPoint first, and equal points put the smaller RefchTime first.
		// Example: (100, t=5), (100, t=3), (90) sorts to t=3, then t=5, then 90.
		list.Sort(delegate(GuildTotalPointData a, GuildTotalPointData b)
		{
			if (a.TotalPoint > b.TotalPoint)
			{
				return -1;
			}
			if (a.TotalPoint == b.TotalPoint && a.RefchTime < b.RefchTime)
			{
				return -1;
			}
			return 1;
		});
		m_noRank.SetActive(list.Count == 0);
		int showCount = 0;
		// Only the first ten entries get rows, so 14 entries fill rows 0..9 and 3 entries fill
		// rows 0..2.
		showCount = ((list.Count <= 10) ? list.Count : 10);
		GameObject itemObj = null;
		for (int i = 0; i < showCount; i++)
		{
			if ((bool)m_grid.transform.GetChild(i).gameObject)
			{
				itemObj = m_grid.transform.GetChild(i).gameObject;
				GuildGasRefiningRankItem guildGasRefiningRankItem = this.CheckAndAddComp<GuildGasRefiningRankItem>(itemObj, true, null);
				guildGasRefiningRankItem.InitItem(list[i], i);
			}
			if (!m_grid.transform.GetChild(i).gameObject.activeSelf)
			{
				m_grid.transform.GetChild(i).gameObject.SetActive(true);
			}
		}
		// Hides any of the ten rows past showCount that are still active from a previous call.
		for (int j = showCount; j < 10; j++)
		{
			if (m_grid.transform.GetChild(j).gameObject.activeSelf)
			{
				m_grid.transform.GetChild(j).gameObject.SetActive(false);
			}
		}
		bool found = false;
		for (int k = 0; k < list.Count; k++)
		{
			if (list[k].GuildId == GameManager.gameManager.PlayerDataPool.GuildId)
			{
				found = true;
				// Positions 0..9 display as ranks 1..10; a guild found further down gets the
				// dictionary text in place of a number.
				if (k < 10)
				{
					m_rank.text = (k + 1).ToString();
				}
				else
				{
					m_rank.text = StrDictionary.GetClientDictionaryString(60000034);
				}
				m_score.text = list[k].TotalPoint.ToString();
			}
		}
		// An empty list, or a list without the player's guild, shows the dictionary text with
		// score 0.
		if (list.Count == 0 || !found)
		{
			m_rank.text = StrDictionary.GetClientDictionaryString(60000034);
			m_score.text = "0";
		}
		DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
		Tab_ActivityBase dataById = DataInstance<Tab_ActivityBase>.Instance.GetDataById(31);
		// The last four digits are read as HHMM, so 2130 becomes hour 21 and minute 30 today.
		int endTime = dataById.EndTimeList[0] % 10000;
		DateTime dateTime = new DateTime(curDateTime.Year, curDateTime.Month, curDateTime.Day, endTime / 100, endTime % 100, 0);
		if (dateTime.Ticks < curDateTime.Ticks)
		{
			this.TimeOut();
			return;
		}
		this.isEnd = false;
		// Example: 90 seconds left with Time.time at 12.0 gives a deadline of 102.0.
		m_fResidueTime = (dateTime - curDateTime).TotalSeconds;
		m_fResidueTime += Time.time;
		this.FormatTime();
	}

	private void TimeOut()
	{
		this.isEnd = true;
		m_TimeLimit.text = StrDictionary.GetClientDictionaryString(60000035);
	}

	public void FormatTime()
	{
		double leftSeconds = m_fResidueTime - Time.time;
		// There are three formats: more than 24 hours shows whole hours only, more than 1 hour
		// shows hours and two-digit minutes, and anything else shows mm:ss.
		if (leftSeconds / 60.0 / 60.0 > 24.0)
		{
			// The integer cast happens before the divisions, so 90000 seconds becomes 25 hours.
			int totalHours = (int)leftSeconds / 60 / 60;
			StringBuilder stringBuilder = MyStrBuilder.Get();
			stringBuilder.Append(totalHours);
			stringBuilder.Append(Utils.Hour);
			string text = stringBuilder.ToString();
			MyStrBuilder.Recycle(stringBuilder);
			m_TimeLimit.text = text;
		}
		else if (leftSeconds / 60.0 / 60.0 > 1.0)
		{
			int totalMinutes = (int)leftSeconds / 60;
			int hours = totalMinutes / 60;
			int minutes = totalMinutes % 60;
			StringBuilder stringBuilder2 = MyStrBuilder.Get();
			if (hours > 0)
			{
				stringBuilder2.Append(hours);
				stringBuilder2.Append(Utils.Hour);
				if (minutes < 10)
				{
					stringBuilder2.Append("0");
				}
				stringBuilder2.Append(minutes);
				stringBuilder2.Append(Utils.Minute);
			}
			else
			{
				stringBuilder2.Append(minutes);
				stringBuilder2.Append(Utils.Minute);
			}
			string text2 = stringBuilder2.ToString();
			MyStrBuilder.Recycle(stringBuilder2);
			m_TimeLimit.text = text2;
		}
		else
		{
			// Example: 125 seconds gives mins 2 and secs 5, which displays as "02:05".
			int totalSeconds = (int)leftSeconds;
			int mins = totalSeconds / 60;
			int secs = totalSeconds % 60;
			StringBuilder stringBuilder3 = MyStrBuilder.Get();
			if (mins < 10)
			{
				stringBuilder3.Append("0");
			}
			stringBuilder3.Append(mins);
			stringBuilder3.Append(":");
			if (secs < 10)
			{
				stringBuilder3.Append("0");
			}
			stringBuilder3.Append(secs);
			string text3 = stringBuilder3.ToString();
			MyStrBuilder.Recycle(stringBuilder3);
			m_TimeLimit.text = text3;
		}
	}
}
