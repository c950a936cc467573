/*
 * Keeps each SDK pay callback until the server acknowledges it. A callback is recorded in a
 * dictionary keyed by order id, sent to the server and written as JSON to PlayerPreferenceData.
 * OnBillingCallbackRet removes the entry and saves again. At login InitBillingOnLogin reloads the
 * saved entries and resends each one. The class also forwards payment-verify and order-id requests
 * to the server and passes other channel calls to ChanConnector.
 */
using Shark;
using System.Collections.Generic;

namespace ObteLix.GameManager
{
public  partial class BillingManager : Singleton<BillingManager>
{
	/// <summary>
	/// The SDK's pay callbacks reach the game through UnityInvoke's events; the manager listens to
	/// them for as long as it lives.
	/// </summary>
	public BillingManager()
	{
		GfxLogicBrige.GfxEventManager.RegisterEvent(GfxEventType.Gfx_OnRequestOrderId, RequestOrderId);
		GfxLogicBrige.GfxEventManager.RegisterEvent<string>(GfxEventType.Gfx_OnPayCallBack, OnPayCallBack);
		GfxLogicBrige.GfxEventManager.RegisterEvent<string>(GfxEventType.Gfx_OnRequestPaymentVerify, OnRequestPaymentVerify);
	}

	/// <summary>
	/// The SDK's pay result: its order id, its channel type and the channel's own parameters.
	/// </summary>
	private void OnPayCallBack(string payResultJson)
	{
		LitJson.JsonData jd = LitJson.JsonMapper.ToObject(payResultJson);
		BillingCallBack(System.Convert.ToInt64(jd["orderId"].ToString()), System.Convert.ToInt32(jd["channelType"].ToString()), jd["channelParams"].ToString());
	}

	private void OnRequestPaymentVerify(string payInfoJson)
	{
		LitJson.JsonData jd = LitJson.JsonMapper.ToObject(payInfoJson);
		RequestPaymentVerify(jd["productId"].ToString(), jd["orderId"].ToString(), jd["receipt"].ToString(), System.Convert.ToInt32(jd["platformId"].ToString()));
	}

	public void BillingCallBack(long lOrderId, int nChannelType, string channelParams)
	{
		// Dictionary.Add throws on an order id that is already pending, and then nothing is sent
		// or saved for that callback.
		m_BillingUnits.Add(lOrderId, new BillingUnit(lOrderId, nChannelType, channelParams));
		SendBillingCallbackMsg(lOrderId, nChannelType, channelParams);
		// Saving after the send keeps the entry on disk, so it survives a restart until
		// acknowledged.
		SaveBillingCallback();
	}

	private void SendBillingCallbackMsg(long lOrderId, int nChannelType, string channelParams)
	{
		CG_BillingCallback_Ask cG_BillingCallback_Ask = new CG_BillingCallback_Ask();
		cG_BillingCallback_Ask.ChannelParams = channelParams;
		cG_BillingCallback_Ask.ChannelType = nChannelType;
		cG_BillingCallback_Ask.OrderId = lOrderId;
		NetworkSystem.Instance.SendMessage(cG_BillingCallback_Ask);
	}

	public void OnBillingCallbackRet(long lOrderId)
	{
		// An unknown order id changes nothing, but the save still runs.
		if (m_BillingUnits.ContainsKey(lOrderId))
		{
			m_BillingUnits.Remove(lOrderId);
		}

		// Save BillingCallback data to local
		SaveBillingCallback();
	}

	/// <summary>
	/// Writes one JSON object keyed by the order id string. Each value holds orderid, channelType
	/// and channelparams, the same names LoadBillingCallbackData reads back.
	/// </summary>
	private void SaveBillingCallback()
	{
		LitJson.JsonData jd = new LitJson.JsonData();
		
		foreach (BillingUnit unit in m_BillingUnits.Values)
		{
			var value = unit;
            LitJson.JsonData billingUnitJd = new LitJson.JsonData();

			billingUnitJd["orderid"] = value.OrderId;
			billingUnitJd["channelType"] = value.ChannelType;
			billingUnitJd["channelparams"] = value.ChannelParams;

			jd[value.OrderId.ToString()] = billingUnitJd;
		}

        PlayerPreferenceData.BillingCallback = jd.ToJson();
	}

	private void LoadBillingCallbackData()
	{
		m_BillingUnits.Clear();
		var data = PlayerPreferenceData.BillingCallback;

		// A null or empty stored string leaves the dictionary empty.
		if (data != null && !data.Equals(string.Empty))
		{
			LitJson.JsonData billingCallbackJd = LitJson.JsonMapper.ToObject(data);

			// Reads entries by position in the saved object; if an order id repeats, the first
			// entry is kept.
			for (int i = 0; i < billingCallbackJd.Count; i++)
			{
				long lOrderId = System.Convert.ToInt64(billingCallbackJd[i]["orderid"].ToString());
				int nChannelType = System.Convert.ToInt32(billingCallbackJd[i]["channelType"].ToString());
				string channelParams = billingCallbackJd[i]["channelparams"].ToString();

				BillingUnit unit = new BillingUnit(lOrderId, nChannelType, channelParams);
				LogModule.DebugLog(lOrderId);
				if (!m_BillingUnits.ContainsKey(lOrderId))
				{
					m_BillingUnits.Add(lOrderId, unit);
				}
			}
 
		}
	}

	/// <summary>
	/// Resends every entry without saving again; the entries stay pending until
	/// OnBillingCallbackRet removes them.
	/// </summary>
	public void InitBillingOnLogin()
	{
		LoadBillingCallbackData();

		foreach (BillingUnit unit in m_BillingUnits.Values)
		{
			var value = unit;
			SendBillingCallbackMsg(value.OrderId, value.ChannelType, value.ChannelParams);
		}
	}

	public void RemovePaymentRecord(int result, string productId, string orderId)
	{
		ChanConnector.RemovePaymentRecord(orderId);
	}

	public void RequestPaymentVerify(string productId, string orderId, string receipt, int platformId)
	{ 
		CG_PaymentVerify_Ask message = new CG_PaymentVerify_Ask();
		message.ProductId = productId;
		message.OrderId = orderId;
		message.ReceiptData = receipt;
		message.PlatformId = platformId;
		NetworkSystem.Instance.SendMessage(message);
	}

	public void BatchPaymentVerify()
	{
		ChanConnector.BatchPaymentVerify();
	}

	public void RequestOrderId()
	{
		CG_RechargeOrderId_Ask message = new CG_RechargeOrderId_Ask();
		NetworkSystem.Instance.SendMessage(message);
	}

	public void SetOrderId(string orderId)
	{
		ChanConnector.YSDKSetOrderId(orderId);
	}

	public void OppoPrintPoint(EOppoPrintType type)
	{
		CG_OppoPrintPoint_Ask message = new CG_OppoPrintPoint_Ask();
		message.Type = (int)type;
		NetworkSystem.Instance.SendMessage(message);
	}

	/// <summary>
	/// Pending callbacks keyed by order id, mirrored in PlayerPreferenceData.BillingCallback.
	/// </summary>
	private Dictionary<long, BillingUnit> m_BillingUnits = new Dictionary<long, BillingUnit>();
}
}
