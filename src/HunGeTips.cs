/*
 * Fills and drives a tip panel for one HunGe entry. Init runs on Event_InitHunGeTips and reads the
 * entry's table row and the MD_HunGeRecord bit mask. From these it shows the entry's attributes,
 * its exp and item needs, and whether the entry is already open. OnClickOpen requires the previous
 * entry to be open, then sends CG_OpenHunGe_Ask, asks for confirmation when only the exp need is
 * met, or shows a tip. The click handlers read vCurTab and nId, which Init sets, so Init must run
 * before a click.
 */
using Common;
using Games.Item;
using Shark;
using UnityEngine;


public class HunGeTips : ComponentBase
{
	private GameObject m_AttrList;

	private GameObject m_Btn;

	private UILabel m_NeedItem;

	private UILabel m_NeedExp;

	private UILabel m_Label;

	private GameObject m_NeedInfo;


	private UILabel m_NameLabel;


	private GameObject m_MyPanel;

	private GameObject m_MyPanel2;

	private int nId;

	private UIItemCtrl vItemCtrl;

	private const string Red = "[F93F4C]";

	private const string Green = "[34BA45]";

	private const int nMustItemId = 105101009;

	private Tab_HunGeBase vCurTab;
	/// <summary>
	/// This is the bit number for item show type 8003, passed to the item control when it shows the
	/// needed item.
	/// </summary>
	private int m_BitNum;

	private GameObject m_BtnEffectPrs;

	public override void Awake()
	{
		m_AttrList = transform.Find("Scene/AttrInfo/AttrList").gameObject;
		m_Btn = transform.Find("Scene/Btn").gameObject;
		m_NeedInfo = transform.Find("Scene/NeedInfo").gameObject;
		m_MyPanel = transform.Find("Scene").gameObject;
		m_MyPanel2 = transform.Find("Scene/Bg (1)").gameObject;
		m_BitNum = Utils.GetBitNumOfItemShowTypeList(8003);
		AttributeList sAttrList = GetAttrList();
		m_NeedItem = sAttrList.m_lstLabel[0];
		m_NeedExp = sAttrList.m_lstLabel[1];
		m_Label = sAttrList.m_lstLabel[2];
		m_NameLabel = sAttrList.m_lstLabel[3];
		m_BtnEffectPrs = sAttrList.m_lstGameObj[1];
		// The effect prefab is copied under its holder, which stays hidden until SetEffectPrs
		// turns it on.
		NGUITools.AddChild(m_BtnEffectPrs, sAttrList.m_lstGameObj[2]);
		m_BtnEffectPrs.SetActive(false);
		vItemCtrl = this.CheckAndAddComp<UIItemCtrl>(sAttrList.m_lstGameObj[0], true);
		sAttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickOpen));
		sAttrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickClose));
		OnEnable();

		// The timer is created only while m_TimeId still holds its initial -1. Its callback
		// SetEffectPrs reads isShowEffect as Init left it.
		if(m_TimeId < 0)
        {
			m_TimeId = TimerManager.Inst.CreateTimer(0.2f,0,1, false, SetEffectPrs);
		}
	}

	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent<int, Vector3>(EEventType.Event_InitHunGeTips, Init);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<int, Vector3>(EEventType.Event_InitHunGeTips, Init);
		// Awake is the only place the timer is created, so a panel re-enabled after this removal
		// gets no new timer.
		TimerManager.Inst.RemoveTimer(m_TimeId);
	}

	public void Init(int nHunGeId, Vector3 Pos)
	{
		EffectManager.Instance.CreateEffect("UIEffect/BG_UI_lingqu_tip_01", m_Btn, 0);
		m_Label.text =StrDictionary.GetClientDictionaryString(98110);
		nId = nHunGeId;
		int nMissionDataById2 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MD_HunGeRecord);
		// Bit nHunGeId - 1 of MD_HunGeRecord marks this entry as opened, so id 3 checks bit 2.
		// When the bit is set, the panel shifts and the button and requirement rows are hidden.
		if (BitOperator.GetBitFlag(nMissionDataById2, nHunGeId - 1))
		{
			m_MyPanel.transform.localPosition = new Vector3(-25f, -17f);
			m_MyPanel2.SetActive(true);
			m_Btn.SetActive(false);
			m_NeedInfo.SetActive(false);
		}
		else
		{
			m_MyPanel2.SetActive(false);
			m_Btn.SetActive(true);
			m_NeedInfo.SetActive(true);
		}
		Tab_HunGeBase dataById = DataInstance<Tab_HunGeBase>.Instance.GetDataById(nId);
		vCurTab = dataById;
		// An id with no table row refreshes the red point and closes the tips instead of drawing
		// anything.
		if (dataById == null)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateChangeJob4RedPoint, null);
			UIManager.CloseUI(UIInfo.HunGeTips);
		}
		else
		{
			Transform transform = m_AttrList.transform;
			// Child i of AttrList shows the name and formatted value of attribute i. The list
			// therefore needs at least as many children as the row has attributes.
			for (int i = 0; i < dataById.AttrIdList.Count; i++)
			{
				Transform child = transform.GetChild(i);
				string text = UIManager.GetAttrValueTxt(dataById.AttrValueList[i], (EPropertyType)dataById.AttrIdList[i]);
				string text2 = StrDictionary.GetClientDictionaryString(dataById.AttrIdList[i]);
				child.Find("Name").GetComponent<UILabel>().text = text2;
				child.Find("Value").GetComponent<UILabel>().text = text;
			}
			// flag becomes true when either the exp need or the item need is met, and it then
			// decides whether the button effect is shown.
			bool flag = false;
			if (GameManager.gameManager.PlayerDataPool.AttrData.CurExp >= dataById.NeedExp)
			{
				// A Green or Red prefix is put before the same text 98117, which is formatted with
				// the current and needed exp.
				m_NeedExp.text = Green+ StrDictionary.GetClientDictionaryString(98117, Utils.GetExpString(GameManager.gameManager.PlayerDataPool.AttrData.CurExp), Utils.GetExpString(dataById.NeedExp));
				flag = true;
			}
			else
			{
				m_NeedExp.text = Red + StrDictionary.GetClientDictionaryString(98117, Utils.GetExpString(GameManager.gameManager.PlayerDataPool.AttrData.CurExp), Utils.GetExpString(dataById.NeedExp));
			}
			int itemCountByDataId = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById.NeedItemId);
			if (itemCountByDataId >= dataById.NeedItemCount)
			{
				m_NeedItem.text = Green + StrDictionary.GetClientDictionaryString(98116, itemCountByDataId, dataById.NeedItemCount);
				flag = true;
			}
			else
			{
				m_NeedItem.text = Red + StrDictionary.GetClientDictionaryString(98116, itemCountByDataId, dataById.NeedItemCount);
			}
			isShowEffect = flag;
			m_NameLabel.text = dataById.Name;
			// This display-only item carries the backpack count, so the item control can show the
			// held count against the needed count.
			CItem item = new CItem();
			item.ItemId = dataById.NeedItemId;
			item.ItemShowGetPath = true;
			item.ItemCount = itemCountByDataId;
			vItemCtrl.SetNeedCount(dataById.NeedItemCount);
			vItemCtrl.ChangeItem(item, m_BitNum);
			vItemCtrl.SetBtnOnClickNoneBtn();
			vItemCtrl.m_ShowGetPath = true;
		}
	}

	public void OnClickOpen()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		// Entry 1 has no predecessor. Any other id needs bit nId - 2, the previous entry's bit;
		// for example, id 4 needs bit 2.
		if (nId == 1 || BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MD_HunGeRecord), nId - 2))
		{
			int itemCountByDataId = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vCurTab.NeedItemId);
			
			// The item check comes first, so holding enough items sends the request even when exp
			// falls short.
			if (itemCountByDataId >= vCurTab.NeedItemCount)
			{
				CG_OpenHunGe_Ask cG_OpenHunGe_Ask = new CG_OpenHunGe_Ask();
				cG_OpenHunGe_Ask.Type = 1;
				NetworkSystem.Instance.SendMessage(cG_OpenHunGe_Ask);
				OnClickClose();
			}
			else if (GameManager.gameManager.PlayerDataPool.AttrData.CurExp >= vCurTab.NeedExp)
			{
				string text = StrDictionary.GetClientDictionaryString(98118);
				MessageBoxLogic.OpenOKCancelBox(text, param: new MessageBoxLogic.OnOKClickParam(SrueOpen));
			}
			else
			{
				MessageTipManager.ShowTips(98112);
			}
		}
		else
		{
			// The loop finds the first unset bit among the first 12, and the entry with id bit
			// index + 1 is named as the one to open first. If all 12 bits are set, id 13 is looked
			// up, and a missing row means no tip is shown.
			int num = 0;
			while (num < 12 && BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MD_HunGeRecord), num))
			{
				num++;
			}
			Tab_HunGeBase dataById = DataInstance<Tab_HunGeBase>.Instance.GetDataById(num + 1);
			if (dataById == null)
			{
				return;
			}
			MessageTipManager.ShowTips(98111, dataById.Name);
		}
	}

	private void SrueOpen(object param)
	{
		CG_OpenHunGe_Ask cG_OpenHunGe_Ask = new CG_OpenHunGe_Ask();
		cG_OpenHunGe_Ask.Type = 1;
		NetworkSystem.Instance.SendMessage(cG_OpenHunGe_Ask);
		OnClickClose();
	}

	public void OnClickClose()
	{
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateChangeJob4RedPoint, null);
		// Listeners receive the id of the entry being closed.
		CEventManager.Instance.FireEvent(EEventType.Event_CloseSelectHunGe, nId);
		m_Btn.SetActive(false);
		UIManager.CloseUI(UIInfo.HunGeTips);
	}

	int m_TimeId = -1;

	bool isShowEffect = false;

	private void SetEffectPrs(object o)
    {
		// This only reads the flag Init set, and it never hides the effect.
		if(isShowEffect)
        {
			m_BtnEffectPrs.SetActive(true);
		}
	}
}
