/*
 * Drives the guild refining stage panel, which shows four fixed reward item icons. It also shows
 * low, mid and high usage counts against VIP-adjusted caps, the personal score, and a countdown to
 * the next round. Awake binds the widgets, registers the refresh event through OnEnable, runs
 * Init, and creates the update timer. RefreshPanel redraws the counts when the stage event fires,
 * and Update redraws the countdown while the activity is open.
 */
using System;
using System.Collections.Generic;

using System.Text;
using Games.Item;
using Shark;
using UnityEngine;

internal class GuildRefineForceStageUILogic : ComponentBase
{
	private UIItemCtrl vItemCtrl1;

	private UIItemCtrl vItemCtrl2;

	private UIItemCtrl vItemCtrl3;

	private UIItemCtrl vItemCtrl4;

	private UILabel m_lowNum;

	private UILabel m_midNum;

	private UILabel m_highNum;

	private UILabel m_score;

	private UILabel m_timeLeft;

	/// <summary>
	/// Static, so every instance shares the value that the latest Awake read for show type 4202.
	/// </summary>
	private static int m_BitNum = 0;

	public GuildRefineForceData GuildRefineForce => GameManager.gameManager.GuildManager.GuildRefineForce;

	public override void Awake()
	{
		m_BitNum = Utils.GetBitNumOfItemShowTypeList(4202);
		AttributeList attrList = GetAttrList();
		vItemCtrl1 = this.CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[0], true, null);
		vItemCtrl2 = this.CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[1], true, null);
		vItemCtrl3 = this.CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[2], true, null);
		vItemCtrl4 = this.CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[3], true, null);
		List<UILabel> lstLabel = attrList.m_lstLabel;
		m_lowNum = lstLabel[0];
		m_midNum = lstLabel[1];
		m_highNum = lstLabel[2];
		m_score = lstLabel[3];
		m_timeLeft = lstLabel[4];
		// OnEnable is called here by hand so that the refresh event is registered before Init
		// reads the data.
		OnEnable();
		Init();
		CreateUpdateTimer(UpdateTimerType.OneThousand);
	}

	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateGuildGasRefiningStage, RefreshPanel);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateGuildGasRefiningStage, RefreshPanel);
	}

	public override void Update()
	{
		UpdateCountDownTime();
	}

	private void Init()
	{
		CItem item = new CItem
		{
			ItemId = 150000003
		};
		vItemCtrl1.ChangeItem(item, m_BitNum);
		vItemCtrl1.SetBtnOnClickNoneBtnAndNoneGetPath();
		item = new CItem();
		item.ItemId = 150000007;
		vItemCtrl2.ChangeItem(item, m_BitNum);
		vItemCtrl2.SetBtnOnClickNoneBtnAndNoneGetPath();
		item = new CItem();
		item.ItemId = 150000010;
		vItemCtrl3.ChangeItem(item, m_BitNum);
		vItemCtrl3.SetBtnOnClickNoneBtnAndNoneGetPath();
		item = new CItem();
		item.ItemId = 150000101;
		vItemCtrl4.ChangeItem(item, m_BitNum);
		vItemCtrl4.SetBtnOnClickNoneBtnAndNoneGetPath();
		RefreshPanel();
		// Fills the countdown once from NextTime right away instead of waiting for the first
		// Update.
		UIManager.SetLabel(m_timeLeft, GetLeftTimeBySec(GuildRefineForce.NextTime));
	}

	private void RefreshPanel()
	{
		int lowExtra = 0;
		int midExtra = 0;
		int highExtra = 0;
		Tab_VIPLimit dataById = DataInstance<Tab_VIPLimit>.Instance.GetDataById(25);
		if (dataById != null)
		{
			int vipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
			// A VIP level outside the row's list leaves the bonus at 0.
			if (vipLvl >= 0 && vipLvl < dataById.VIPList.Count)
			{
				lowExtra = dataById.VIPList[vipLvl];
			}
		}
		dataById = DataInstance<Tab_VIPLimit>.Instance.GetDataById(26);
		if (dataById != null)
		{
			int vipLvl2 = GameManager.gameManager.PlayerDataPool.VipLvl;
			if (vipLvl2 >= 0 && vipLvl2 < dataById.VIPList.Count)
			{
				midExtra = dataById.VIPList[vipLvl2];
			}
		}
		dataById = DataInstance<Tab_VIPLimit>.Instance.GetDataById(27);
		if (dataById != null)
		{
			int vipLvl3 = GameManager.gameManager.PlayerDataPool.VipLvl;
			if (vipLvl3 >= 0 && vipLvl3 < dataById.VIPList.Count)
			{
				highExtra = dataById.VIPList[vipLvl3];
			}
		}
		// Base caps are 7, 5 and 2 before the VIP bonus. Example: LowNum 3 with a bonus of 2
		// displays "3/9".
		int lowMax = 7 + lowExtra;
		int midMax = 5 + midExtra;
		int highMax = 2 + highExtra;
		m_lowNum.text = GuildRefineForce.LowNum.ToString() + "/" + lowMax;
		m_midNum.text = GuildRefineForce.MidNum.ToString() + "/" + midMax;
		m_highNum.text = GuildRefineForce.HighNum.ToString() + "/" + highMax;
		m_score.text = GuildRefineForce.PersonScore.ToString();
	}

	private void UpdateCountDownTime()
	{
		if (!GameManager.gameManager.GuildManager.GuildRefineForce.IsOpen)
		{
			return;
		}
		long nextTime = GuildRefineForce.NextTime;
		// With no NextTime from the data, the next boundary is derived from today's open time in
		// 45-second rounds.
		if (nextTime == 0L)
		{
			int rounds = 1;
			DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
			Tab_ActivityBase dataById = DataInstance<Tab_ActivityBase>.Instance.GetDataById(31);
			// As with the end time elsewhere, the last four digits are read as HHMM.
			int openTime = dataById.OpenTimeList[0] % 10000;
			DateTime dateTime = new DateTime(curDateTime.Year, curDateTime.Month, curDateTime.Day, openTime / 100, openTime % 100, 0);
			if (dateTime.Ticks < curDateTime.Ticks)
			{
				// Example: open at 20:00 and now 20:02:10 gives 130 elapsed seconds, so rounds =
				// 130/45 + 1 = 3 and the next boundary is 20:02:15. Before the open time, rounds
				// stays 1 and the boundary is open time + 45s.
				rounds = (int)(curDateTime - dateTime).TotalSeconds / 45 + 1;
			}
			nextTime = dateTime.AddSeconds(45 * rounds).Ticks;
		}
		// The label only changes while nextTime is not less than CurServerTime; otherwise the last
		// text stays.
		if (nextTime >= ServerTimeHelper.CurServerTime)
		{
			UIManager.SetLabel(m_timeLeft, GetLeftTimeBySec(nextTime));
		}
	}

	private string GetLeftTimeBySec(long lTime)
	{
		int leftMs = 0;
		// lTime is in DateTime ticks, so dividing by 10000 gives milliseconds, which are compared
		// against CurServerTime.
		if (lTime / 10000 > ServerTimeHelper.CurServerTime)
		{
			leftMs = Convert.ToInt32(lTime / 10000 - ServerTimeHelper.CurServerTime);
		}
		if (leftMs < 0)
		{
			leftMs = 0;
		}
		StringBuilder stringBuilder = MyStrBuilder.Get();
		// Whole hours are dropped, then two-digit minutes and two-digit seconds are joined with no
		// separator. Example: 3725000 ms becomes 125000, which renders as "0205".
		leftMs %= 3600000;
		int minutes = leftMs / 60000;
		if (minutes < 10)
		{
			stringBuilder.Append("0");
		}
		stringBuilder.Append(minutes);
		leftMs %= 60000;
		int seconds = leftMs / 1000;
		if (seconds < 10)
		{
			stringBuilder.Append("0");
		}
		stringBuilder.Append(seconds);
		MyStrBuilder.Recycle(stringBuilder);
		return stringBuilder.ToString();
	}
}
