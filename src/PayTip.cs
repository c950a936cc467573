/*
 * Drives a voucher payment dialog for one Tab_RMB entry. Buy shows the dialog and, in the show
 * callback, sets the entry id on the single live instance and fills the text. The plus and minus
 * buttons move the amount in steps of 10 through UpdateContent. Confirm either sends CG_UseVoucher
 * or goes to UseSdkWithDJQ, which closes the dialog; IsInCharge blocks repeated confirms until the
 * dialog is disabled or enabled again.
 */
using Shark;

public class PayTip : ComponentBase
{
	private UILabel contentLab;

	private UIInput moneyInput;

	private int mRmbId = -1;

	/// <summary>
	/// Set in Awake and cleared in OnDestroy; Buy's callback relies on it being set once the UI is
	/// shown.
	/// </summary>
	private static PayTip inst;

	private bool IsInCharge = false;

	public override void Awake()
	{
		base.Awake();
		AttributeList attrList = this.GetAttrList();
		this.contentLab = attrList.m_lstLabel[0];
		this.moneyInput = attrList.m_lstGameObj[0].GetComponent<UIInput>();
		attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnConfirmBtnClick)));
		attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnCancelBtnClick)));
		attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnCloseBtnClick)));
		attrList.m_lstUIButton[3].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnMniusBtnClick)));
		attrList.m_lstUIButton[4].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnAddBtnClick)));
		PayTip.inst = this;
		this.moneyInput.enabled = false;
	}

	private long GetMyMoneyToken()
	{
		// Always returns -1, so the owned amount shown and every cap against it use -1.
		return -1L;
	}

	public void UpdateContent(long useMoneyToken)
	{
		long myMoneyToken = this.GetMyMoneyToken();
		Tab_RMB dataById = DataInstance<Tab_RMB>.Instance.GetDataById(this.mRmbId);
		// The price is Tab_RMB.Price divided by 100 in integer division, and the amount is capped
		// at it; for example, Price 600 gives 6, so a request of 8 becomes 6 and the text shows 6
		// used and 0 left.
		int num = dataById.Price / 100;
		if (useMoneyToken > (long)num)
		{
			useMoneyToken = (long)num;
		}
		this.SetMoney(useMoneyToken);
		string text = string.Format(DataInstance<Tab_StrDictionary>.Instance.GetDataById(90000004).StrDictionary, new object[]
		{
			myMoneyToken,
			useMoneyToken,
			useMoneyToken,
			num - useMoneyToken
		});
		UIManager.SetLabel(this.contentLab, text);
	}

	public static void Buy(int rmbId)
	{
		Tab_RMB dataById = DataInstance<Tab_RMB>.Instance.GetDataById(rmbId);
		UIManager.ShowUI(UIInfo.PayTip, delegate(bool a, object[] b)
		{
			PayTip.inst.mRmbId = rmbId;
			PayTip.inst.UpdateContent(PayTip.inst.GetMyMoneyToken());
		}, new object[0]);
	}

	public void SetMoney(long money)
	{
		if (money < 0L)
		{
			money = 0L;
		}
		this.moneyInput.value = money.ToString();
	}

	private void OnAddBtnClick()
	{
		long num;
		if (long.TryParse(this.moneyInput.value, out num))
		{
			// Adds 10 and then caps at the owned amount; with GetMyMoneyToken returning -1 the
			// result is -1, which SetMoney shows as 0.
			num += 10L;
			if (num > this.GetMyMoneyToken())
			{
				num = this.GetMyMoneyToken();
			}
			this.UpdateContent(num);
		}
	}

	private void OnMniusBtnClick()
	{
		int num;
		if (int.TryParse(this.moneyInput.value, out num))
		{
			// Subtracts 10 and floors at 0; text that does not parse as an int leaves the amount
			// unchanged.
			num -= 10;
			if (num < 0)
			{
				num = 0;
			}
			this.UpdateContent((long)num);
		}
	}

	private void OnCloseBtnClick()
	{
		UIManager.CloseUI(UIInfo.PayTip, true, false, null, new object[0]);
		this.mRmbId = -1;
	}

	private void OnCancelBtnClick()
	{
		PayTip.UseSdkWithDJQ(this.mRmbId, 0);
	}

	private void OnConfirmBtnClick()
	{
		if (this.IsInCharge)
		{
			MessageTipManager.ShowTips(DataInstance<Tab_StrDictionary>.Instance.GetDataById(1662068).StrDictionary);
		}
		else
		{
			// IsInCharge is set before the entry lookup, so a missing entry or an unparsable
			// amount still blocks later confirms until OnEnable or OnDisable clears it.
			this.IsInCharge = true;
			Tab_RMB dataById = DataInstance<Tab_RMB>.Instance.GetDataById(this.mRmbId);
			if (dataById == null)
			{
				return;
			}
			int num = dataById.Price / 100;
			int num2;
			if (int.TryParse(this.moneyInput.value, out num2))
			{
				// An amount below the price or above the owned amount goes through UseSdkWithDJQ;
				// otherwise a CG_UseVoucher with UsesType 1 is sent.
				if (num2 < num || num2 > this.GetMyMoneyToken())
				{
					PayTip.UseSdkWithDJQ(this.mRmbId, num2);
				}
				else
				{
					CG_UseVoucher cg_UseVoucher = new CG_UseVoucher();
					cg_UseVoucher.Amount = num2;
					cg_UseVoucher.RmbId = this.mRmbId;
					cg_UseVoucher.UsesType = 1;
					NetworkSystem.Instance.SendMessage(cg_UseVoucher);
				}
			}
		}
	}

	public static void UseSdkWithDJQ(int rmbId, int useMoneyTokey = 0)
	{
		PlayerData playerDataPool = GameManager.gameManager.PlayerDataPool;
		LoginData loginInfo = GameManager.gameManager.LoginInfo;
		Tab_RMB dataById = DataInstance<Tab_RMB>.Instance.GetDataById(rmbId);
		int num = (dataById.ShopId <= 0) ? (dataById.Price / 10) : 1;
		int num2 = dataById.Price / 100;
		int num3 = num2 - useMoneyTokey;
		// Closes the dialog; useMoneyTokey defaults to 0, which is the value the cancel button
		// passes.
		UIManager.CloseUI(UIInfo.PayTip, true, false, null, new object[0]);
	}

	public static void SdkBuy(GC_UseVoucher vMsg)
	{
		// Logs the reply's id, amount and match flag, then closes the dialog.
		LogModule.DebugLog(string.Format("### GC_UseVoucher RmbId:{0} Amount:{1} Matched:{2}", vMsg.RmbId, vMsg.Amount, vMsg.Matched));
		UIManager.CloseUI(UIInfo.PayTip, true, false, null, new object[0]);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		this.mRmbId = -1;
		PayTip.inst = null;
	}

	public override void OnDisable()
	{
		base.OnDisable();
		this.IsInCharge = false;
	}

	public override void OnEnable()
	{
		base.OnEnable();
		this.IsInCharge = false;
	}
}
