/*
 * Runs a privilege reward panel with three rewards: a daily launch reward, a seven-slot weekly
 * sign-in and a VIP reward. Awake binds the controls and fills the launch and sign slots from
 * Tab_OppoReward and Tab_BagTreasure. It then calls OnEnable and Start itself, so the event
 * handlers are registered before Start asks ChanConnector for VIP info. That reply arrives through
 * the Gfx_OnOppoVipInfo event and reaches InitVipReward, which either offers a retry or fills the
 * VIP grid. Each draw button checks a mission data value and either shows a tip or sends
 * CG_DrawOppoReward_Ask, while UpdateRewardStae and UpdateLaunchState redraw the panels when their
 * events fire.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Shark;
using ObteLix.GameManager;
using UnityEngine;

public class OppoPrivilegeUI : ComponentBase
{
	public GameObject m_launchGameCenterBtn;

	public GameObject m_launchDailyBtn;

	public GameObject m_vipBtn;

	public GameObject m_dailySignBtn;

	public GameObject m_retryBtn;

	public GameObject m_launchDailyDraw;

	public GameObject m_vipDraw;

	public GameObject m_dailyDraw;

	public UIGrid m_launchGrid;

	public UIGrid m_vipGrid;

	public Transform m_vipGridTr;

	public UIGrid m_signGrid1;

	public UIGrid m_signGrid2;

	public UILabel m_vipTitleLabel;

	public UILabel m_vipTipsLabel;

	/// <summary>
	/// Used both as the effect resource name under UIEffect/ and as the name given to
	/// RemoveByGroupName in OnDisable, so one value controls both the creation and the removal of
	/// the effects.
	/// </summary>
	private string EFFECT_NAME = "BG_UI_lingqu_huodong_pop_01";

	/// <summary>
	/// Sign slots in grid order, built by InitDailySignReward; index k is the weekday slot with
	/// Monday at 0 and Sunday at 6, which is also the bit index read from the sign mission data.
	/// </summary>
	private List<OppoDailySignItem> m_listDailySignItem;

	public override void Awake()
	{
		// SetAttributes must run first because every later step uses the bound fields; the VIP
		// parts start hidden until the VIP info reply arrives, and OnEnable runs before Start so
		// the Gfx_OnOppoVipInfo handler exists before the request is sent.
		this.SetAttributes();
		this.m_vipGrid.gameObject.SetActive(false);
		this.m_vipBtn.SetActive(false);
		this.m_vipDraw.SetActive(false);
		this.m_retryBtn.SetActive(false);
		Singleton<BillingManager>.Instance.OppoPrintPoint(EOppoPrintType.POINT_TYPE_ENTER_PRIVILEGE);
		this.InitDailyLaunchReward();
		this.InitDailySignReward();
		this.AddBtnEffect();
		this.OnEnable();
		this.Start();
	}

	private void SetAttributes()
	{
		// Binds attribute list entries 0 to 14 by position, so the prefab's list order must match;
		// entry 14 is only used for the close button. Each child of both sign grids gets an
		// OppoDailySignItem here, whose own Awake binds its item control and markers.
		AttributeList attrList = this.GetAttrList();
		this.m_launchGameCenterBtn = attrList.m_lstGameObj[0];
		this.m_launchDailyBtn = attrList.m_lstGameObj[1];
		this.m_vipBtn = attrList.m_lstGameObj[2];
		this.m_dailySignBtn = attrList.m_lstGameObj[3];
		this.m_retryBtn = attrList.m_lstGameObj[4];
		this.m_launchDailyDraw = attrList.m_lstGameObj[5];
		this.m_vipDraw = attrList.m_lstGameObj[6];
		this.m_dailyDraw = attrList.m_lstGameObj[7];
		this.m_launchGrid = attrList.m_lstGameObj[8].GetComponent<UIGrid>();
		this.m_vipGrid = attrList.m_lstGameObj[9].GetComponent<UIGrid>();
		this.m_vipGridTr = this.m_vipGrid.transform;
		this.m_signGrid1 = attrList.m_lstGameObj[10].GetComponent<UIGrid>();
		this.m_signGrid2 = attrList.m_lstGameObj[11].GetComponent<UIGrid>();
		this.m_vipTitleLabel = attrList.m_lstGameObj[12].GetComponent<UILabel>();
		this.m_vipTipsLabel = attrList.m_lstGameObj[13].GetComponent<UILabel>();
		attrList.m_lstGameObj[14].GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.CloseBtnOnClick)));
		this.m_launchGameCenterBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.LaunchGameCenterBtnOnClick)));
		this.m_launchDailyBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.DailyLaunchRewardBtnOnClick)));
		this.m_vipBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.VipRewardBtnOnClick)));
		this.m_dailySignBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.DailySignRewardBtnOnClick)));
		this.m_retryBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.RetryBtnOnClick)));
		List<Transform> childList = this.m_signGrid1.GetChildList();
		for (int i = 0; i < childList.Count; i++)
		{
			this.CheckAndAddComp<OppoDailySignItem>(childList[i].gameObject);
		}
		childList = this.m_signGrid2.GetChildList();
		for (int j = 0; j < childList.Count; j++)
		{
			this.CheckAndAddComp<OppoDailySignItem>(childList[j].gameObject);
		}
	}

	private void AddBtnEffect()
	{
		// Puts the same named effect on the three draw buttons; OnDisable removes them by that
		// name.
		EffectManager.Instance.CreateEffect("UIEffect/" + this.EFFECT_NAME, this.m_launchDailyBtn, 0, this.EFFECT_NAME, -1, null, false);
		EffectManager.Instance.CreateEffect("UIEffect/" + this.EFFECT_NAME, this.m_vipBtn, 0, this.EFFECT_NAME, -1, null, false);
		EffectManager.Instance.CreateEffect("UIEffect/" + this.EFFECT_NAME, this.m_dailySignBtn, 0, this.EFFECT_NAME, -1, null, false);
	}

	private void InitDailyLaunchReward()
	{
		// Uses Tab_OppoReward row 8. Its packet fills at most the first three launch grid slots
		// and stops early at an item id of -1; for example, items [a, b, -1] fill slots 0 and 1
		// and leave i at 2, and items [a, b, c, d] fill slots 0 to 2 and leave i at 3.
		Tab_OppoReward dataById = DataInstance<Tab_OppoReward>.Instance.GetDataById(8);
		if (dataById != null)
		{
			Tab_BagTreasure dataById2 = DataInstance<Tab_BagTreasure>.Instance.GetDataById(dataById.PacketId);
            UIItemCtrl uIItemCtrl;
			int i = 0;
			if (dataById2 != null)
			{
                for (i = 0; i < dataById2.ItemList.Count; i++)
				{
                    int itemID = dataById2.ItemList[i];
					if (itemID == -1 || i > 2)
					{
						break;
					}
					uIItemCtrl = base.CheckAndAddComp<UIItemCtrl>(this.m_launchGrid.transform.GetChild(i).gameObject);
					if (uIItemCtrl.gameObject) 
					{
						Games.Item.CItem item = new Games.Item.CItem();
						item.ItemId = itemID;
						item.ItemShowGetPath = false;
						item.BindFlag = true;
						item.ItemCount = dataById2.ItemNumList[i];
						uIItemCtrl.ChangeItem(item);
						uIItemCtrl.SetShowGetWay(false);
					}
				}
				// Slots from i onward got no item and are destroyed, so the grid keeps only filled
				// slots.
				for (int j = i; j < this.m_launchGrid.transform.childCount; j++)
				{
					UnityEngine.Object.Destroy(this.m_launchGrid.transform.GetChild(j).gameObject);
				}
				this.m_launchGrid.Reposition();
			}
		}
		// Runs even when the table rows are missing, so the launch buttons always get a state.
		this.UpdateLaunchState();
	}

	private void InitDailySignReward()
	{
		// Slot order is the children of grid 1 followed by those of grid 2; the loop below reads
		// the first seven, so the two grids together need at least seven children.
		this.m_listDailySignItem = new List<OppoDailySignItem>();
		UnityEngine.Transform transform = this.m_signGrid1.transform;
		for (int i = 0; i < transform.childCount; i++)
		{
			this.m_listDailySignItem.Add(base.CheckAndAddComp<OppoDailySignItem>(transform.GetChild(i).gameObject));
		}
		UnityEngine.Transform transform2 = this.m_signGrid2.transform;
		for (int j = 0; j < transform2.childCount; j++)
		{
			this.m_listDailySignItem.Add(base.CheckAndAddComp<OppoDailySignItem>(transform2.GetChild(j).gameObject));
		}
		for (int k = 0; k < 7; k++)
		{
			OppoDailySignItem oppoDailySignItem = this.m_listDailySignItem[k];
			// Slot k uses Tab_OppoReward row k + 1, so rows 1 to 7 are Monday to Sunday; only the
			// first item of each packet is shown.
			Tab_OppoReward dataById = DataInstance<Tab_OppoReward>.Instance.GetDataById(k + 1);
			if (dataById != null)
			{
				Tab_BagTreasure dataById2 = DataInstance<Tab_BagTreasure>.Instance.GetDataById(dataById.PacketId);
				global::Games.Item.CItem item = new global::Games.Item.CItem();
				item.ItemId = dataById2.ItemList[0];
				item.ItemCount = dataById2.ItemNumList[0];
				item.ItemShowGetPath = false;
				item.BindFlag = true;
				oppoDailySignItem.m_itemCtrl.ChangeItem(item);
				oppoDailySignItem.m_itemCtrl.SetShowGetWay(false);
				oppoDailySignItem.m_drawSign.SetActive(false);
			}
		}
		this.UpdateRewardStae(true, EOppoRewardType.TYPE_SIGN, EOppoRetType.RET_IDEL);
	}

	private void InitVipReward(bool bIsSuccess, int nVipLevel, string vipName)
	{
		// On failure only the tip text and retry button change, and the VIP grid stays hidden. On
		// success the title is picked by level band: 0 or less, 1 to 3, 4 to 6, 7 to 9, and 10 or
		// more.
		if (!bIsSuccess)
		{
			this.m_vipTipsLabel.text = StrDictionary.GetClientDictionaryString(1667035, new object[0]);
			this.m_retryBtn.SetActive(true);
			return;
		}
		this.m_vipGrid.gameObject.SetActive(true);
		string text = string.Empty;
		if (nVipLevel <= 0)
		{
			text = StrDictionary.GetClientDictionaryString(1667036, new object[0]);
		}
		else if (nVipLevel >= 1 && nVipLevel <= 3)
		{
			text = StrDictionary.GetClientDictionaryString(1667037, new object[0]);
		}
		else if (nVipLevel >= 4 && nVipLevel <= 6)
		{
			text = StrDictionary.GetClientDictionaryString(1667038, new object[0]);
		}
		else if (nVipLevel >= 7 && nVipLevel <= 9)
		{
			text = StrDictionary.GetClientDictionaryString(1667039, new object[0]);
		}
		else if (nVipLevel >= 10)
		{
			text = StrDictionary.GetClientDictionaryString(1667040, new object[0]);
		}
		this.m_vipTitleLabel.text = text + StrDictionary.GetClientDictionaryString(1667041, new object[0]);
		// The reward row is 9 plus the level capped at 11; level 0 reads row 9, level 5 reads row
		// 14, and level 15 is capped and reads row 20.
		int num = nVipLevel;
		if (num > 11)
		{
			num = 11;
		}
		Tab_OppoReward dataById = DataInstance<Tab_OppoReward>.Instance.GetDataById(9 + num);
		if (dataById != null)
		{
			Tab_BagTreasure dataById2 = DataInstance<Tab_BagTreasure>.Instance.GetDataById(dataById.PacketId);
			if (dataById2 != null)
			{
				int num2;
				UIItemCtrl uIItemCtrl;
				for (num2 = 0; num2 < dataById2.ItemList.Count; num2++)
				{
					// num holds each item id from here on; the VIP grid takes at most four items
					// (indexes 0 to 3) and stops at an id of -1.
					num = dataById2.ItemList[num2];
					if (num == -1 || num2 > 3)
					{
						break;
					}
					uIItemCtrl = base.CheckAndAddComp<UIItemCtrl>(this.m_vipGridTr.GetChild(num2).gameObject);
					if (uIItemCtrl.gameObject)
					{
						Games.Item.CItem item = new Games.Item.CItem();
						item.ItemId = num;
						item.ItemShowGetPath = false;
						item.BindFlag = true;
						item.ItemCount = dataById2.ItemNumList[num2];
						uIItemCtrl.ChangeItem(item);
						uIItemCtrl.SetShowGetWay(false);
					}
				}
				// Unfilled VIP slots are destroyed so only the filled items stay in the grid.
				for (int i = num2; i < this.m_vipGridTr.childCount; i++)
				{
					UnityEngine.Object.Destroy(this.m_vipGridTr.GetChild(i).gameObject);
				}
				this.AddAndProcessCoroutine(this.DelayToInitVipReward());
			}
		}
		// These steps run even if the reward rows are missing; UpdateRewardStae then chooses
		// between the VIP button and the drawn marker, overriding the vipDraw activation made
		// here.
		this.m_vipTipsLabel.gameObject.SetActive(false);
		this.m_retryBtn.SetActive(false);
		this.m_vipDraw.SetActive(true);
		this.UpdateRewardStae(true, EOppoRewardType.TYPE_VIP, EOppoRetType.RET_IDEL);
	}

	private void Start()
	{
		this.RequestVipInfo();
	}

	private void RequestVipInfo()
	{
		// Shows a waiting text in the tip label before the request; Start and the retry button
		// both come through here, and the answer arrives through the Gfx_OnOppoVipInfo handler.
		this.m_vipTipsLabel.text = StrDictionary.GetClientDictionaryString(1667042, new object[0]);
		ChanConnector.RequestOppoVipInfo();
	}

	public void CloseBtnOnClick()
	{
		UIManager.CloseUI(UIInfo.OppoPrivilegeUI, true, false, null, new object[0]);
	}

	public void LaunchGameCenterBtnOnClick()
	{
		Singleton<BillingManager>.Instance.OppoPrintPoint(EOppoPrintType.POINT_TYPE_CLICK_GAMECENTER);
		ChanConnector.LaunchOppoGameCenter();
	}

	public void DailyLaunchRewardBtnOnClick()
	{
		// The click handlers only send a request or show a tip; they change no local state, which
		// is redrawn later by the update handlers.
		if (this.IsDailyLaunchRewardDraw())
		{
			MessageTipManager.ShowTips(1667043, new object[0]);
			return;
		}
		this.SendMsg(EOppoRewardType.TYPE_LAUNCH);
	}

	public void VipRewardBtnOnClick()
	{
		if (this.IsVipWeeklyRewardDraw())
		{
			MessageTipManager.ShowTips(1667044, new object[0]);
			return;
		}
		this.SendMsg(EOppoRewardType.TYPE_VIP);
	}

	private bool IsVipWeeklyRewardDraw()
	{
		// A reward counts as drawn when TimeCheckHelp.CheckRefreshTime returns the stored mission
		// value unchanged; the VIP check uses the VIP refresh type and the launch check uses the
		// daily type.
		int missionMD = OppoPrivilegeUI.GetMissionMD(EMissionDataId.EMissionDataId_OppoVipDraw);
		return missionMD == TimeCheckHelp.CheckRefreshTime(missionMD, ERefreshType.ERefreshType_OppoVipDraw);
	}

	private bool IsDailyLaunchRewardDraw()
	{
		int missionMD = OppoPrivilegeUI.GetMissionMD(EMissionDataId.EMissionDataId_OppoLaunchDraw);
		return missionMD == TimeCheckHelp.CheckRefreshTime(missionMD, ERefreshType.ERefreshType_OppoDaily);
	}

	private bool IsDailySignRewardDraw()
	{
		// DayOfWeek gives Sunday as 0, so it is remapped to 7 to make the week run from Monday 1
		// to Sunday 7; today's bit is dayOfWeek - 1, so Wednesday (3) checks bit 2 and Sunday
		// checks bit 6.
		int dayOfWeek = (int)ServerTimeHelper.GetCurDateTime().DayOfWeek;
		if (dayOfWeek == 0)
		{
			dayOfWeek = 7;
		}
		int missionMD = OppoPrivilegeUI.GetMissionMD(EMissionDataId.EMissionDataId_OppoSignDraw);
		return BitOperator.GetBitFlag(missionMD, dayOfWeek - 1);
	}

	private void SendMsg(EOppoRewardType type)
	{
		CG_DrawOppoReward_Ask cg_DrawOppoReward_Ask = new CG_DrawOppoReward_Ask();
		// The reward type is sent as its integer value.
		cg_DrawOppoReward_Ask.RewardType = (int)type;
		NetworkSystem.Instance.SendMessage(cg_DrawOppoReward_Ask);
	}

	public void DailySignRewardBtnOnClick()
	{
		if (this.IsDailySignRewardDraw())
		{
			MessageTipManager.ShowTips(1667045, new object[0]);
			return;
		}
		this.SendMsg(EOppoRewardType.TYPE_SIGN);
	}

	private void UpdateVipReward(bool bSuccess, int nVipLevel, string vipLevelName)
	{
		// Handler for Gfx_OnOppoVipInfo, registered in OnEnable; it rebuilds the VIP panel on each
		// reply, including the one after a retry.
		this.InitVipReward(bSuccess, nVipLevel, vipLevelName);
	}

	private IEnumerator DelayToInitVipReward()
	{
		// Waits one frame because Object.Destroy takes effect at the end of the frame, so the VIP
		// slots destroyed in InitVipReward are gone before the grid lays out.
		yield return 1;
		this.m_vipGrid.Reposition();
		yield break;
	}

	public void RetryBtnOnClick()
	{
		this.RequestVipInfo();
	}

	private void UpdateRewardStae(bool bInit, EOppoRewardType rewardType, EOppoRetType result)
	{
		// Redraws one reward area from current mission data. For sign, slot i shows the missed
		// marker when its bit is clear and its day is already past, the drawn marker when its bit
		// is set, and neither marker otherwise.
		DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
		switch (rewardType)
		{
		case EOppoRewardType.TYPE_SIGN:
		{
			int dayOfWeek = (int)curDateTime.DayOfWeek;
			if (dayOfWeek == 0)
			{
				dayOfWeek = 7;
			}
			int missionMD = OppoPrivilegeUI.GetMissionMD(EMissionDataId.EMissionDataId_OppoSignDraw);
			// For example, on Thursday (dayOfWeek 4) with bits 0 and 2 set, slot 0 shows drawn,
			// slot 1 missed and slot 2 drawn; slot 3 is today and shows neither, and slots 4 to 6
			// show neither.
			for (int i = 0; i < this.m_listDailySignItem.Count; i++)
			{
				OppoDailySignItem oppoDailySignItem = this.m_listDailySignItem[i];
				if (!BitOperator.GetBitFlag(missionMD, i) && i < dayOfWeek - 1)
				{
					oppoDailySignItem.m_missSign.SetActive(true);
					oppoDailySignItem.m_drawSign.SetActive(false);
				}
				else if (BitOperator.GetBitFlag(missionMD, i))
				{
					oppoDailySignItem.m_missSign.SetActive(false);
					oppoDailySignItem.m_drawSign.SetActive(true);
				}
				else
				{
					oppoDailySignItem.m_missSign.SetActive(false);
					oppoDailySignItem.m_drawSign.SetActive(false);
				}
			}
			// Today's bit alone decides whether the sign button or the drawn marker is shown.
			if (BitOperator.GetBitFlag(missionMD, dayOfWeek - 1))
			{
				this.m_dailyDraw.SetActive(true);
				this.m_dailySignBtn.SetActive(false);
			}
			else
			{
				this.m_dailyDraw.SetActive(false);
				this.m_dailySignBtn.SetActive(true);
			}
			break;
		}
		case EOppoRewardType.TYPE_LAUNCH:
			this.UpdateLaunchState();
			break;
		case EOppoRewardType.TYPE_VIP:
			if (this.IsVipWeeklyRewardDraw())
			{
				this.m_vipBtn.SetActive(false);
				this.m_vipDraw.SetActive(true);
			}
			else
			{
				this.m_vipBtn.SetActive(true);
				this.m_vipDraw.SetActive(false);
			}
			break;
		}
	}

	private static int GetMissionMD(EMissionDataId eMissionDataId)
	{
		// Reads one mission data value from the game manager; the sign value is used as a bit set
		// with one bit per weekday.
		return GameManager.gameManager.MissionManager.Missions.GetMissionDataById(eMissionDataId);
	}

	private void UpdateLaunchState()
	{
		// After a game-center launch the launch button is hidden, and the daily button or the
		// drawn marker shows depending on the daily draw check; otherwise only the launch button
		// shows.
		if (ChanConnector.IsFromOppoGameCenter())
		{
			this.m_launchGameCenterBtn.SetActive(false);
			if (this.IsDailyLaunchRewardDraw())
			{
				this.m_launchDailyDraw.SetActive(true);
				this.m_launchDailyBtn.SetActive(false);
			}
			else
			{
				this.m_launchDailyDraw.SetActive(false);
				this.m_launchDailyBtn.SetActive(true);
			}
		}
		else
		{
			this.m_launchGameCenterBtn.SetActive(true);
			this.m_launchDailyDraw.SetActive(false);
			this.m_launchDailyBtn.SetActive(false);
		}
	}

	public override void OnEnable()
	{
		// Registers the three update handlers; Awake also calls this directly, before Start sends
		// the VIP request.
		GfxLogicBrige.GfxEventManager.RegisterEvent<bool, int, string>(GfxEventType.Gfx_OnOppoVipInfo, new GfxMyEventHandler<bool, int, string>(this.UpdateVipReward));
		CEventManager.Instance.RegisterEvent<bool, EOppoRewardType, EOppoRetType>(EEventType.Event_UpdateOppoRewardState, new System.Action<bool, EOppoRewardType, EOppoRetType>(this.UpdateRewardStae));
		GfxLogicBrige.GfxEventManager.RegisterEvent(GfxEventType.Gfx_UpdateOppoLaunchStat, new GfxMyEventHandler(this.UpdateLaunchState));
	}

	public override void OnDestroy()
	{
		// Unregisters through OnDisable first, then clears the click lists of the launch, draw and
		// retry buttons before dropping the references.
		this.OnDisable();
		this.m_launchGameCenterBtn.GetComponent<UIButton>().onClick.Clear();
		this.m_launchDailyBtn.GetComponent<UIButton>().onClick.Clear();
		this.m_vipBtn.GetComponent<UIButton>().onClick.Clear();
		this.m_dailySignBtn.GetComponent<UIButton>().onClick.Clear();
		this.m_retryBtn.GetComponent<UIButton>().onClick.Clear();
		this.m_launchGameCenterBtn = null;
		this.m_launchDailyBtn = null;
		this.m_vipBtn = null;
		this.m_dailySignBtn = null;
		this.m_retryBtn = null;
		this.m_launchDailyDraw = null;
		this.m_vipDraw = null;
		this.m_dailyDraw = null;
		this.m_launchGrid = null;
		this.m_vipGrid = null;
		this.m_vipGridTr = null;
		this.m_signGrid1 = null;
		this.m_signGrid2 = null;
		this.m_vipTitleLabel = null;
		this.m_vipTipsLabel = null;
	}

	public override void OnDisable()
	{
		// Unregistering builds new delegates, which still match the registered ones because
		// delegates compare by target and method; the named button effects are removed here as
		// well.
		GfxLogicBrige.GfxEventManager.UnRegisterEvent<bool, int, string>(GfxEventType.Gfx_OnOppoVipInfo, new GfxMyEventHandler<bool, int, string>(this.UpdateVipReward));
		CEventManager.Instance.UnRegisterEvent<bool, EOppoRewardType, EOppoRetType>(EEventType.Event_UpdateOppoRewardState, new System.Action<bool, EOppoRewardType, EOppoRetType>(this.UpdateRewardStae));
		GfxLogicBrige.GfxEventManager.UnRegisterEvent(GfxEventType.Gfx_UpdateOppoLaunchStat, new GfxMyEventHandler(this.UpdateLaunchState));
		EffectManager.Instance.RemoveByGroupName(this.EFFECT_NAME);
	}
}
