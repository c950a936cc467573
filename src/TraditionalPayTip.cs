/*
 * Shows a voucher payment dialog whose content is set by InitContent each time
 * Event_TraditionalPayTipUpdate is raised; Awake binds the controls and then calls OnEnable to
 * register that handler. InitContent stores the Tab_RMB entry and a use type, where type 2 shows a
 * plain voucher use and type 3 shows a limited quota. The buy button sends CG_UseVoucher with an
 * amount taken from the entry. The SDK button either sends a type 2 voucher use, when the held
 * vouchers cover the entry, or calls Utils.Pay.
 */
using Shark;

public class TraditionalPayTip : ComponentBase
{
	private UILabel m_Content;

	private UIButton m_BuyBtn;

	private UIButton m_SDKBuyBtn;

	private UIButton m_CloseBtn;

	private UILabel m_okBtnLabel;

	private UILabel m_cancelBtnLabel;

	private Tab_RMB vRmb = null;

	/// <summary>
	/// Use type from the last InitContent call; this class acts only on the values 2 and 3.
	/// </summary>
	private int m_useType = -1;

	private bool isShowAll = false;

	/// <summary>
	/// Remaining voucher pay quota computed for use type 3; it stays -1 until then.
	/// </summary>
	private int m_resRealPayNum = -1;

	public override void Awake()
	{
		this.InitAttr();
		this.OnEnable();
	}

	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent<Tab_RMB, int>(EEventType.Event_TraditionalPayTipUpdate, new System.Action<Tab_RMB, int>(this.InitContent));
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<Tab_RMB, int>(EEventType.Event_TraditionalPayTipUpdate, new System.Action<Tab_RMB, int>(this.InitContent));
	}

	public override void OnDestroy()
	{
		this.OnDisable();
	}

	private void InitAttr()
	{
		AttributeList attrList = this.GetAttrList();
		this.m_Content = attrList.m_lstLabel[0];
		this.m_okBtnLabel = attrList.m_lstLabel[1];
		this.m_cancelBtnLabel = attrList.m_lstLabel[2];
		this.m_BuyBtn = attrList.m_lstUIButton[0];
		this.m_SDKBuyBtn = attrList.m_lstUIButton[1];
		this.m_CloseBtn = attrList.m_lstUIButton[2];
		this.m_BuyBtn.isEnabled = true;
		this.m_BuyBtn.onClick.Add(new EventDelegate(new EventDelegate.Callback(this.BuyBtnOnClick)));
		this.m_SDKBuyBtn.onClick.Add(new EventDelegate(new EventDelegate.Callback(this.SDKBtnOnClick)));
		this.m_CloseBtn.onClick.Add(new EventDelegate(new EventDelegate.Callback(this.CloseBtnOnClick)));
	}

	private void InitContent(Tab_RMB rmb, int useType)
	{
		// A null entry leaves the earlier content in place. A use type other than 2 or 3 stores
		// the entry and type but changes no text.
		if (rmb == null)
		{
			return;
		}
		this.vRmb = rmb;
		this.m_useType = useType;
		if (useType != 2)
		{
			if (useType == 3)
			{
				int isCanVoucherLimitUse = rmb.IsCanVoucherLimitUse;
				long moneyByType = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(EMoneyType.MoneyType_DaiJinQuan);
				int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_MonthCardId);
				int missionDataById2 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_ForeverCardId);
				int num = 0;
				Tab_VIPLimit dataById = DataInstance<Tab_VIPLimit>.Instance.GetDataById(37);
				if (dataById != null)
				{
					int vipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
					if (vipLvl >= 0 && vipLvl < dataById.VIPList.Count)
					{
						num = dataById.VIPList[vipLvl];
					}
				}
				int missionDataById3 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_HistoryVoucherPayNum);
				// Quota is month card plus forever card plus the VIP allowance from Tab_VIPLimit
				// row 37 at the VIP level index (0 when out of range), minus vouchers already
				// paid; for example, 30 + 0 + 20 - 40 = 10.
				int num2 = missionDataById + missionDataById2 + num;
				this.m_resRealPayNum = num2 - missionDataById3;
				this.m_Content.text = StrDictionary.GetClientDictionaryString(60007011, new object[]
				{
					isCanVoucherLimitUse,
					moneyByType,
					num2 - missionDataById3,
					Utils.DaiJinCount()
				});
				this.m_okBtnLabel.text = StrDictionary.GetClientDictionaryString(60007015, new object[0]);
				this.m_cancelBtnLabel.text = StrDictionary.GetClientDictionaryString(30001234, new object[0]);
				// When the held vouchers cover IsCanVoucherUse, the cancel label changes and the
				// SDK button switches to sending a full voucher use.
				if (Utils.DaiJinCount() >= rmb.IsCanVoucherUse && rmb.IsCanVoucherUse > 0)
				{
					this.isShowAll = true;
					this.m_cancelBtnLabel.text = StrDictionary.GetClientDictionaryString(30001233, new object[0]);
				}
			}
		}
		else
		{
			int isCanVoucherUse = rmb.IsCanVoucherUse;
			int num3 = Utils.DaiJinCount();
			this.m_Content.text = StrDictionary.GetClientDictionaryString(30001230, new object[]
			{
				isCanVoucherUse,
				num3
			});
			this.m_okBtnLabel.text = StrDictionary.GetClientDictionaryString(30001233, new object[0]);
			this.m_cancelBtnLabel.text = StrDictionary.GetClientDictionaryString(30001234, new object[0]);
		}
	}

	private void BuyBtnOnClick()
	{
		if (this.vRmb == null)
		{
			return;
		}
		if (this.m_useType == 3)
		{
			// For type 3, a quota of 0 or less, or a limit above the quota, closes the dialog with
			// a tip instead of sending; for example, a quota of 10 with a limit of 12 is refused.
			if (this.m_resRealPayNum <= 0)
			{
				UIManager.CloseUI(UIInfo.PayTip2, true, false, null, new object[0]);
				MessageTipManager.ShowTips(60007019, new object[0]);
				return;
			}
			if (this.vRmb.IsCanVoucherLimitUse > this.m_resRealPayNum)
			{
				UIManager.CloseUI(UIInfo.PayTip2, true, false, null, new object[0]);
				MessageTipManager.ShowTips(60007019, new object[0]);
				return;
			}
		}
		CG_UseVoucher cg_UseVoucher = new CG_UseVoucher();
		cg_UseVoucher.RmbId = this.vRmb.ID;
		// Amount is IsCanVoucherUse for type 2 and IsCanVoucherLimitUse for type 3; for other
		// types the message is sent without setting it.
		int useType = this.m_useType;
		if (useType != 2)
		{
			if (useType == 3)
			{
				cg_UseVoucher.Amount = this.vRmb.IsCanVoucherLimitUse;
			}
		}
		else
		{
			cg_UseVoucher.Amount = this.vRmb.IsCanVoucherUse;
		}
		cg_UseVoucher.UsesType = this.m_useType;
		NetWorkHelper.Instance.SendMessage(cg_UseVoucher);
	}

	private void SDKBtnOnClick()
	{
		if (this.vRmb == null)
		{
			return;
		}
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		// With isShowAll set, sends a type 2 voucher use for IsCanVoucherUse and disables the
		// button so it cannot be clicked again.
		if (this.isShowAll)
		{
			CG_UseVoucher cg_UseVoucher = new CG_UseVoucher();
			cg_UseVoucher.RmbId = this.vRmb.ID;
			cg_UseVoucher.Amount = this.vRmb.IsCanVoucherUse;
			cg_UseVoucher.UsesType = 2;
			NetWorkHelper.Instance.SendMessage(cg_UseVoucher);
			this.m_SDKBuyBtn.isEnabled = false;
			return;
		}
		PlayerData playerDataPool = GameManager.gameManager.PlayerDataPool;
		LoginData loginInfo = GameManager.gameManager.LoginInfo;
		if (this.vRmb != null)
		{
			// The quantity string is Price / 10 when ShopId is 0 or less and 1 otherwise; for
			// example, Price 600 with ShopId 0 passes "60", and the amount argument is 600 / 100 =
			// 6.
			int num = (this.vRmb.ShopId <= 0) ? (this.vRmb.Price / 10) : 1;
			Utils.Pay(this.vRmb.Name, this.vRmb.ID, 1, this.vRmb.Price / 100, this.vRmb.Name, playerDataPool.Money.GetMoney_YuanBao(), Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(), playerDataPool.MainPlayerBaseAttr.Level, playerDataPool.MainPlayerBaseAttr.RoleName, loginInfo.AccData.m_nServerId.ToString(), loginInfo.AccData.m_strServerName, playerDataPool.VipLvl.ToString(), this.vRmb.PlatformProductId, this.vRmb.ShopId, num.ToString(), true);
		}
	}

	private void CloseBtnOnClick()
	{
		// Closes PayTip2, the same UI id that is closed when a type 3 use is refused.
		UIManager.CloseUI(UIInfo.PayTip2, true, false, null, new object[0]);
	}
}
