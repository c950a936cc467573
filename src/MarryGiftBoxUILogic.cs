/*
 * Drives a marriage gift-box panel that shows two things: the player's own gift status with first
 * and daily reward slots, and the partner's gift status with a rendered model. It also offers
 * buttons to buy a box for the partner, ask the partner for one, claim rewards or go to the
 * marriage tab. Awake binds widgets from the attribute list, points the model texture at the
 * scene's fake-object camera and fills the three reward slots from table row 3. InitGiftInfo
 * rebuilds both halves from MarryBaseData and PlayerData whenever the panel is enabled and
 * whenever the update event fires. Click handlers check that same state locally and send a request
 * message only when the checks pass.
 */
using System;
using System.Text;
using Games;
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Shark;
using UnityEngine;

public class MarryGiftBoxUILogic : ComponentBase
{
	private UITexture m_FakeTex;

	private UISprite m_NoPartnerSp;

	private UILabel m_PartnerNameLabel;

	/// <summary>
	/// Public and created lazily in InitPartnerGiftInfo; it persists across refreshes, so the model
	/// is rebuilt only when the wanted id changes.
	/// </summary>
	public Games.FakeObject.FakeObject m_FakeObj;

	private UILabel m_MyGiftTimeLabel;

	private UIButton m_FirstBtn;

	private UIButton m_EveryDayBtn;

	private UILabel m_FirstBtnLabel;

	private UILabel m_EveryBtnLabel;

	private UILabel m_PartnerGiftTimeLabel;

	private UIButton m_BuyGiftBtn;

	private UIButton m_MarryBtn;

	private UIButton m_RequestGiftBtn;

	private UILabel m_MyGiftStatusLabel;

	private UIItemCtrl m_FirstItem;

	private UIItemCtrl m_DaliyItem1;

	private UIItemCtrl m_DaliyItem2;

	private GameObject m_FirstSign;

	private GameObject m_DaliySign1;

	private GameObject m_DaliySign2;

	private GameObject m_FirstRed;

	private GameObject m_DaliyRed;

	private GameObject m_FirstEffect;

	private GameObject m_DaliyEffect;

	/// <summary>
	/// Display bit flags passed to every ChangeItem call, read once in Awake from the item
	/// show-type list for 11502.
	/// </summary>
	private int m_BitNum;

	/// <summary>
	/// These accessors query the managers on every use, so each refresh and click sees current
	/// player and marriage data rather than a snapshot.
	/// </summary>
	private Obj_MainPlayer vMainPlayer => Singleton<ObjManager>.Instance.MainPlayer;

	private PlayerData vPlayData => GameManager.gameManager.PlayerDataPool;

	private MarryBaseData vMarryData => GameManager.gameManager.PlayerDataPool.MarryBaseData;

	public override void Awake()
	{
		// Order matters here: InitAttr must bind m_FakeTex and the item slots before they are used
		// below, and OnEnable is called last so the first refresh runs after setup.
		m_BitNum = Utils.GetBitNumOfItemShowTypeList(11502);
		InitAttr();
		m_FakeTex.mainTexture = GameManager.gameManager.ActiveScene.FakeObjCam.targetTexture;
		InitItem();
		OnEnable();
	}

	private void InitItem()
	{
		// Row 3 must hold at least three item ids and counts: index 0 fills the first-reward slot,
		// and indices 1 and 2 fill the two daily slots.
		Tab_MarryShowItem dataById = DataInstance<Tab_MarryShowItem>.Instance.GetDataById(3);
		CItem cItem = new CItem();
		cItem.ItemId = dataById.ItemIDList[0];
		cItem.ItemCount = dataById.ItemCountList[0];
		m_FirstItem.ChangeItem(cItem, m_BitNum);
		m_FirstItem.SetBtnOnClickNoneBtnAndNoneGetPath();
		CItem cItem2 = new CItem();
		cItem2.ItemId = dataById.ItemIDList[1];
		cItem2.ItemCount = dataById.ItemCountList[1];
		m_DaliyItem1.ChangeItem(cItem2, m_BitNum);
		m_DaliyItem1.SetBtnOnClickNoneBtnAndNoneGetPath();
		CItem cItem3 = new CItem();
		cItem3.ItemId = dataById.ItemIDList[2];
		cItem3.ItemCount = dataById.ItemCountList[2];
		m_DaliyItem2.ChangeItem(cItem3, m_BitNum);
		m_DaliyItem2.SetBtnOnClickNoneBtnAndNoneGetPath();
	}

	public override void OnEnable()
	{
		UIManager.AddCacheUIInfo(3);
		InitGiftInfo();
		// Registration is paired with the unregister in OnDisable, so the panel reacts to update
		// events only while enabled.
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMarryGiftPanelInfo, InitGiftInfo);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMarryGiftPanelInfo, InitGiftInfo);
	}

	private void InitAttr()
	{
		// Indices are positional: each list in the attribute component must keep this exact order,
		// or widgets bind to the wrong objects and the click handlers below attach to the wrong
		// buttons.
		AttributeList attrList = GetAttrList();
		m_NoPartnerSp = attrList.m_lstGameObj[0].GetComponent<UISprite>();
		m_FirstItem = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[1]);
		m_DaliyItem1 = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[2]);
		m_DaliyItem2 = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[3]);
		m_FirstSign = attrList.m_lstGameObj[4];
		m_DaliySign1 = attrList.m_lstGameObj[5];
		m_DaliySign2 = attrList.m_lstGameObj[6];
		m_FirstRed = attrList.m_lstGameObj[7];
		m_DaliyRed = attrList.m_lstGameObj[8];
		m_FirstEffect = attrList.m_lstGameObj[9];
		m_DaliyEffect = attrList.m_lstGameObj[10];
		m_MyGiftTimeLabel = attrList.m_lstLabel[0];
		m_PartnerGiftTimeLabel = attrList.m_lstLabel[1];
		m_MyGiftStatusLabel = attrList.m_lstLabel[2];
		m_PartnerNameLabel = attrList.m_lstLabel[3];
		m_FirstBtnLabel = attrList.m_lstLabel[4];
		m_EveryBtnLabel = attrList.m_lstLabel[5];
		m_FakeTex = attrList.m_lstTexture[0];
		m_FirstBtn = attrList.m_lstUIButton[0];
		m_EveryDayBtn = attrList.m_lstUIButton[1];
		m_BuyGiftBtn = attrList.m_lstUIButton[2];
		m_MarryBtn = attrList.m_lstUIButton[3];
		m_RequestGiftBtn = attrList.m_lstUIButton[4];
		m_FirstBtn.onClick.Add(new EventDelegate(FirstRewardOnClick));
		m_EveryDayBtn.onClick.Add(new EventDelegate(EveryDayRewardOnClick));
		m_BuyGiftBtn.onClick.Add(new EventDelegate(BuyGiftBoxForPartnerOnClick));
		m_MarryBtn.onClick.Add(new EventDelegate(GoToMarryOnClick));
		// The request button is wired through UIEventListener, replacing any earlier onClick,
		// while the other four append an EventDelegate to UIButton.onClick.
		UIEventListener.Get(m_RequestGiftBtn.gameObject).onClick = RequestGiftOnClick;
	}

	private void InitGiftInfo()
	{
		InitMyGiftInfo();
		InitPartnerGiftInfo();
	}

	private void InitMyGiftInfo()
	{
		// Every marker, red dot and effect is cleared first so a change such as losing the partner
		// never leaves stale indicators; only the active-box branch turns them back on.
		m_FirstSign.SetActive(value: false);
		m_DaliySign1.SetActive(value: false);
		m_DaliySign2.SetActive(value: false);
		m_FirstRed.SetActive(value: false);
		m_DaliyRed.SetActive(value: false);
		m_FirstEffect.SetActive(value: false);
		m_DaliyEffect.SetActive(value: false);
		// Three states are handled: a partner with an active box shows claim markers, a partner
		// without a box shows the request button, and no partner shows the marry button.
		if (vPlayData.PartnerGuid > 0)
		{
			if (vMarryData.MyGiftInfo.ActiveStatus)
			{
				m_MyGiftStatusLabel.text = StrDictionary.GetClientDictionaryString(2030425);
				m_RequestGiftBtn.gameObject.SetActive(value: false);
				m_MarryBtn.gameObject.SetActive(value: false);
				// Claimed rewards show their sign, while unclaimed ones show the red dot and
				// effect instead; both daily slots share AwardDayStatus.
				m_FirstSign.SetActive(vMarryData.MyGiftInfo.FastAwardStatus);
				m_DaliySign1.SetActive(vMarryData.MyGiftInfo.AwardDayStatus);
				m_DaliySign2.SetActive(vMarryData.MyGiftInfo.AwardDayStatus);
				m_FirstRed.SetActive(!vMarryData.MyGiftInfo.FastAwardStatus);
				m_DaliyRed.SetActive(!vMarryData.MyGiftInfo.AwardDayStatus);
				m_FirstEffect.SetActive(!vMarryData.MyGiftInfo.FastAwardStatus);
				m_DaliyEffect.SetActive(!vMarryData.MyGiftInfo.AwardDayStatus);
			}
			else
			{
				m_MyGiftStatusLabel.text = StrDictionary.GetClientDictionaryString(2030424);
				m_RequestGiftBtn.gameObject.SetActive(value: true);
				m_MarryBtn.gameObject.SetActive(value: false);
			}
		}
		else
		{
			m_MyGiftStatusLabel.text = StrDictionary.GetClientDictionaryString(2030424);
			m_MarryBtn.gameObject.SetActive(value: true);
			m_RequestGiftBtn.gameObject.SetActive(value: false);
		}
		// This check does not depend on having a partner, so an active box still shows its
		// remaining days even when PartnerGuid is not positive.
		if (vMarryData.MyGiftInfo.ActiveStatus)
		{
			// ActiveTime is used as ticks and CurServerTime is multiplied by 10000, the tick count
			// per millisecond, so the difference is the remaining time in ticks. Days are rounded
			// up: 1.2 days left shows 2, and 0.1 shows 1. The colour prefix goes in front of the
			// number before it is inserted into the dictionary string.
			TimeSpan timeSpan = new TimeSpan(vMarryData.MyGiftInfo.ActiveTime - ServerTimeHelper.CurServerTime * 10000);
			StringBuilder stringBuilder = MyStrBuilder.Get();
			stringBuilder.Append("[34BA45]");
			stringBuilder.Append(Mathf.CeilToInt((float)timeSpan.TotalDays));
			string colorFulContent = stringBuilder.ToString();
			MyStrBuilder.Recycle(stringBuilder);
			m_MyGiftTimeLabel.text = StrDictionary.GetClientDictionaryString(2030426, colorFulContent);
		}
		else
		{
			m_MyGiftTimeLabel.text = StrDictionary.GetClientDictionaryString(2030498);
		}
	}

	private void InitPartnerGiftInfo()
	{
		int num = -1;
		if (m_FakeObj == null)
		{
			m_FakeObj = new Games.FakeObject.FakeObject();
		}
		if (vPlayData.PartnerGuid > 0)
		{
			m_PartnerNameLabel.text = vPlayData.PartnerName;
			// Integer arithmetic on the partner's value and the player's Sex selects the model id;
			// for example, a value of 20 and Sex 1 give (2 - 1) * 2 + 2 + 92000 - 1 = 92003.
			// Values within the same block of ten map to the same id.
			num = (GameManager.gameManager.MarryManager.GetParnetMenPai() / 10 - 1) * 2 + 2 + 92000 - vMainPlayer.Sex;
			// The model is rebuilt only when none exists or the chosen id has changed, so repeated
			// refreshes keep the current model.
			if (m_FakeObj.FakeObjectById == null || m_FakeObj.FakeObjectById.Id != num)
			{
				m_FakeObj.initFakeObject(num, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MarryModel, -1, -1, GameManager.gameManager.MarryManager.GetParnetMenPai(), -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, GameManager.Instance.PlayerDataPool.PartnerKneadfaceData, GameManager.Instance.PlayerDataPool.PartnerHairId);
			}
		}
		else
		{
			// Without a partner the id depends only on the player's Sex; for example, Sex 1 gives
			// 92101.
			num = 92102 - vMainPlayer.Sex;
			if (m_FakeObj.FakeObjectById == null || m_FakeObj.FakeObjectById.Id != num)
			{
				m_FakeObj.initFakeObject(num, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null);
			}
			m_PartnerNameLabel.text = StrDictionary.GetClientDictionaryString(2030381);
		}
		// Unlike the player's own time label, the partner's remaining days are shown only while a
		// partner exists.
		if (vMarryData.PartnerGiftInfo.ActiveStatus && vPlayData.PartnerGuid > 0)
		{
			TimeSpan timeSpan = new TimeSpan(vMarryData.PartnerGiftInfo.ActiveTime - ServerTimeHelper.CurServerTime * 10000);
			StringBuilder stringBuilder = MyStrBuilder.Get();
			stringBuilder.Append("[34BA45]");
			stringBuilder.Append(Mathf.CeilToInt((float)timeSpan.TotalDays));
			string colorFulContent = stringBuilder.ToString();
			MyStrBuilder.Recycle(stringBuilder);
			m_PartnerGiftTimeLabel.text = StrDictionary.GetClientDictionaryString(2030429, colorFulContent);
		}
		else
		{
			m_PartnerGiftTimeLabel.text = StrDictionary.GetClientDictionaryString(2030499);
		}
	}

	private void BuyGiftBoxForPartnerOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		// Buying needs a partner and a passing CanBuyGiftBox; the purchase itself is sent only
		// from AgreeBuyGiftBox after the player confirms the OK/Cancel box.
		if (vPlayData.PartnerGuid > 0)
		{
			if (CanBuyGiftBox())
			{
				string c = StrDictionary.GetClientDictionaryString(2030394, vPlayData.PartnerName);
				MessageBoxLogic.OpenOKCancelBox(c, "", AgreeBuyGiftBox);
			}
		}
		else
		{
			MessageTipManager.ShowTips(2030395);
		}
	}

	private void GoToMarryOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, 0);
	}

	private void RequestGiftOnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		if (vPlayData.PartnerGuid <= 0)
		{
			MessageTipManager.ShowTips(2030454);
		}
		else if (!GameManager.gameManager.FriendManager.GetPartnerOnlineState())
		{
			MessageTipManager.ShowTips(2030455);
		}
		else
		{
			// MarryAskGiftBoxTime holds a whole-second Time.time deadline set 30 seconds after the
			// last sent request. Example: a request sent at 100.7 stores 130, and a click at 112.4
			// then shows 17 seconds remaining, truncated.
			int marryAskGiftBoxTime = vPlayData.MarryAskGiftBoxTime;
			if (marryAskGiftBoxTime > Time.time)
			{
				MessageTipManager.ShowTips(2030494, (int)(marryAskGiftBoxTime - Time.time));
				return;
			}
			MessageTipManager.ShowTips(2030479);
			CG_AskForMarryGift cG_AskForMarryGift = new CG_AskForMarryGift();
			// The partner's guid goes into the field named GuildId.
			cG_AskForMarryGift.GuildId = vPlayData.PartnerGuid;
			cG_AskForMarryGift.type = 1;
			NetworkSystem.Instance.SendMessage(cG_AskForMarryGift);
			vPlayData.MarryAskGiftBoxTime = (int)(Time.time + 30f);
		}
	}

	private void AgreeBuyGiftBox()
	{
		// Type 1 is the purchase request; the claim handlers below send 2 for the daily reward and
		// 3 for the first reward on the same message.
		CG_BuyOrSignMarryGift_Ask cG_BuyOrSignMarryGift_Ask = new CG_BuyOrSignMarryGift_Ask();
		cG_BuyOrSignMarryGift_Ask.type = 1;
		NetworkSystem.Instance.SendMessage(cG_BuyOrSignMarryGift_Ask);
	}

	private void FirstRewardOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		// Claims are gated locally: with no active box, or with the reward already claimed, only a
		// tip is shown and nothing is sent.
		if (!vMarryData.MyGiftInfo.ActiveStatus)
		{
			MessageTipManager.ShowTips(2030460);
		}
		else if (vMarryData.MyGiftInfo.FastAwardStatus)
		{
			MessageTipManager.ShowTips(2030461);
		}
		else
		{
			CG_BuyOrSignMarryGift_Ask cG_BuyOrSignMarryGift_Ask = new CG_BuyOrSignMarryGift_Ask();
			cG_BuyOrSignMarryGift_Ask.type = 3;
			NetworkSystem.Instance.SendMessage(cG_BuyOrSignMarryGift_Ask);
		}
	}

	private void EveryDayRewardOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		if (!vMarryData.MyGiftInfo.ActiveStatus)
		{
			MessageTipManager.ShowTips(2030460);
		}
		else if (vMarryData.MyGiftInfo.AwardDayStatus)
		{
			MessageTipManager.ShowTips(2030462);
		}
		else
		{
			CG_BuyOrSignMarryGift_Ask cG_BuyOrSignMarryGift_Ask = new CG_BuyOrSignMarryGift_Ask();
			cG_BuyOrSignMarryGift_Ask.type = 2;
			NetworkSystem.Instance.SendMessage(cG_BuyOrSignMarryGift_Ask);
		}
	}

	private bool CanBuyGiftBox()
	{
		// Checks run in order and stop at the first failure, each with its own tip or UI: partner
		// box already active, then funds, then the mission flag, which opens the Level2PwdUnLock
		// UI instead of buying.
		if (vMarryData.PartnerGiftInfo.ActiveStatus)
		{
			MessageTipManager.ShowTips(2030463);
			return false;
		}
		long moneyByType = vPlayData.Money.GetMoneyByType(1);
		long moneyByType2 = vPlayData.Money.GetMoneyByType(21);
		// The purchase is blocked only when both currency types are below 520; for example, 600 of
		// type 1 and 0 of type 21 passes.
		if (moneyByType < 520 && moneyByType2 < 520)
		{
			MessageTipManager.ShowTips(3103);
			return false;
		}
		if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.eMFID_Years_17_Marry_7_BuyGiftBox_A))
		{
			UIManager.ShowUI(UIInfo.Level2PwdUnLock);
			return false;
		}
		return true;
	}
}
