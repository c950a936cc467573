/*
 * Drives the tip panel for MingGe entries, using the MD_DestinyRecord bit mask and Tab_MingGeBase
 * rows. Init shows one entry's attributes, its needed item and whether it is open. SetAllAttr runs
 * on its own event and fills the same rows with sums over every opened entry instead. OnClickOpen
 * requires the previous entry to be open, then sends CG_OpenMingGe_Ask when enough items are held.
 * Otherwise it offers to cover the shortfall with money through ContinueCompound, which checks the
 * balance again on confirmation.
 */
using System.Collections.Generic;
using Common;
using Games.Item;
using Shark;
using UnityEngine;

public class MingGeTips : ComponentBase
{
	private GameObject m_AttrList;

	private Transform m_AttrListTr;

	private GameObject m_Btn;

	private UILabel m_NeedItem;

	private GameObject m_NeedInfo;


	private UILabel m_NameLabel;


	private GameObject m_MyPanel;

	private GameObject m_MyPanel2;

	private int nId;

	private UIItemCtrl vItemCtrl;

	private const string Red = "[FF0A0AFF]";

	private const string Green = "[00C200FF]";

	private const int nMustItemId = 105101009;

	private Tab_MingGeBase vCurTab;

	private GameObject m_BtnEffectPrs;
	/// <summary>
	/// This is the bit number for item show type 8003, passed to the item control with the needed
	/// item.
	/// </summary>
	private int m_BitNum;

	public override void Awake()
	{
		m_BitNum = Utils.GetBitNumOfItemShowTypeList(8003);
		m_AttrList = transform.Find("Scene/AttrInfo/AttrList").gameObject;
		m_AttrListTr = m_AttrList.transform;
		m_Btn = transform.Find("Scene/Btn").gameObject;
		m_NeedInfo = transform.Find("Scene/NeedInfo").gameObject;
		m_MyPanel = transform.Find("Scene").gameObject;
		m_MyPanel2 = transform.Find("Scene/Bg (1)").gameObject;

		AttributeList sAttrList = GetAttrList();
		m_NeedItem = sAttrList.m_lstLabel[0];
		m_NameLabel = sAttrList.m_lstLabel[1];
		vItemCtrl = this.CheckAndAddComp<UIItemCtrl>(sAttrList.m_lstGameObj[0],true);
		m_BtnEffectPrs = sAttrList.m_lstGameObj[1];
		// The copied effect stays hidden until SetEffectPrs turns it on after Init.
		NGUITools.AddChild(m_BtnEffectPrs, sAttrList.m_lstGameObj[2]);
		m_BtnEffectPrs.SetActive(false);

		sAttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickOpen));
		sAttrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickClose));
		// Awake registers both handlers, and OnDisable removes both.
		OnEnable();
	}

	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent<int, Vector3>(EEventType.Event_InitMingGeTips, Init);
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_InitMingGeAllAttrTips, SetAllAttr);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<int, Vector3>(EEventType.Event_InitMingGeTips, Init);
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_InitMingGeAllAttrTips, SetAllAttr);
	}

	private void Init(int nMingGeId, Vector3 Pos)
	{
		nId = nMingGeId;
		int nMissionDataById2 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MD_DestinyRecord);
		// Bit nMingGeId - 1 of MD_DestinyRecord marks this entry as opened, so id 2 checks bit 1.
		if (BitOperator.GetBitFlag(nMissionDataById2, nMingGeId - 1))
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
		Tab_MingGeBase dataById = DataInstance<Tab_MingGeBase>.Instance.GetDataById(nId);
		vCurTab = dataById;
		// An id with no table row refreshes the red point and closes the panel rather than drawing
		// anything.
		if (dataById == null)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateChangeJob5RedPoint, null);
			UIManager.CloseUI(UIInfo.MingGeTips);
		}
		else
		{
			
			// Child i of AttrList shows attribute i, so the list needs at least as many children
			// as the row has attributes.
			for (int i = 0; i < dataById.AttrIdList.Count; i++)
			{
				string text =UIManager.GetAttrValueTxt(dataById.AttrValueList[i], (EPropertyType)dataById.AttrIdList[i]);
				string text2 = StrDictionary.GetClientDictionaryString(dataById.AttrIdList[i]);
				Transform child = m_AttrListTr.GetChild(i);
				child.Find("Name").GetComponent<UILabel>().text = text2;
				child.Find("Value").GetComponent<UILabel>().text = text;
			}
			bool flag = false;
			int itemCountByDataId = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById.NeedItemId);
			// Only the item count decides the effect here; this path has no exp check.
			if (itemCountByDataId >= dataById.NeedItemCount)
			{
				flag = true;
			}
			isShowEffect = flag;
			// SetEffectPrs is called directly rather than by a timer. It only turns the effect on,
			// so a false flag leaves the effect as it was.
			SetEffectPrs();
			m_NameLabel.text = dataById.Name;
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
		// Entry 1 is always allowed. Any other entry needs the previous entry's bit, nId - 2, to
		// be set.
		if (nId == 1 || BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MD_DestinyRecord), nId - 2))
		{
			int itemCountByDataId = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vCurTab.NeedItemId);
			if (itemCountByDataId >= vCurTab.NeedItemCount)
			{
				CG_OpenMingGe_Ask cG_OpenMingGe_Ask = new CG_OpenMingGe_Ask();
				cG_OpenMingGe_Ask.Type = 1;
				NetworkSystem.Instance.SendMessage(cG_OpenMingGe_Ask);
				OnClickClose();
			}
			else
			{
                Tab_CommonItem dataById = DataInstance<Tab_CommonItem>.Instance.GetDataById(vCurTab.NeedItemId);
                if (dataById != null)
                {
                    long moneyByType = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(vCurTab.NeedMoneyType);
                    // The shortfall is priced per missing item. For example, needing 5, holding 2,
                    // at a NeedMoneyCount of 100 shows 3 * 100 = 300.
                    int num = vCurTab.NeedItemCount - itemCountByDataId;
                    string text = StrDictionary.GetClientDictionaryString(1578, dataById.Name, num * vCurTab.NeedMoneyCount, Utils.GetMoneyName((MONEYTYPE)vCurTab.NeedMoneyType));
                    MessageBoxLogic.OpenOKCancelBox(text, string.Empty, ContinueCompound, CancleCompound, NGUIText.Alignment.Center);
                    // The panel closes right away while the box stays open. ContinueCompound reads
                    // vCurTab later, when the box is confirmed.
                    OnClickClose();
                }
                else
                {
                    // Without an item row no item name can be shown, so only a tip appears.
                    MessageTipManager.ShowTips(98209);
                }
            }
		}
		else
		{
			int num2 = 0;
			// The loop scans the first 9 bits for the first unset one, and the entry with id index
			// + 1 is named as the one to open first.
			while (num2 < 9 && BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MD_DestinyRecord), num2))
			{
				num2++;
			}
			Tab_MingGeBase dataById3 = DataInstance<Tab_MingGeBase>.Instance.GetDataById(num2 + 1);
			if (dataById3 == null)
			{
				return;
			}
			MessageTipManager.ShowTips(98207, dataById3.Name);
		}
	}

    /// <summary>
    /// The count and shortfall are recomputed when the box is confirmed, rather than reusing the
    /// values shown in the box text.
    /// </summary>
    private void ContinueCompound()
    {
        Tab_CommonItem dataById = DataInstance<Tab_CommonItem>.Instance.GetDataById(vCurTab.NeedItemId);
        long moneyByType = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(vCurTab.NeedMoneyType);
        int itemCountByDataId = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vCurTab.NeedItemId);
        int num = vCurTab.NeedItemCount - itemCountByDataId;
        // If there is too little money for the shortfall, ExchangeBackPoint opens. Otherwise the
        // request is sent and the panel closes.
        if (moneyByType < (long)(num * vCurTab.NeedMoneyCount))
		{
            UIManager.ShowUI(UIInfo.ExchangeBackPoint);
        }
        else
        {
            // This is the same request as the direct path, and the message carries no cost or
            // count.
            CG_OpenMingGe_Ask cG_OpenMingGe_Ask = new CG_OpenMingGe_Ask();
            cG_OpenMingGe_Ask.Type = 1;
            NetworkSystem.Instance.SendMessage(cG_OpenMingGe_Ask);
            OnClickClose();
        }
    }

    private void CancleCompound()
    {

    }

    private void SrueOpen(object param)
	{
		CG_OpenMingGe_Ask cG_OpenMingGe_Ask = new CG_OpenMingGe_Ask();
		cG_OpenMingGe_Ask.Type = 1;
		NetworkSystem.Instance.SendMessage(cG_OpenMingGe_Ask);
		OnClickClose();
	}

	public void OnClickClose()
	{
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateChangeJob4RedPoint, null);
		// Listeners receive the id of the closed entry.
		CEventManager.Instance.FireEvent(EEventType.Event_CloseSelectMingGe, nId);
		UIManager.CloseUI(UIInfo.MingGeTips);
	}

	int m_TimeId = -1;

	bool isShowEffect = false;

	private void SetEffectPrs()
	{
		if (isShowEffect)
		{
			m_BtnEffectPrs.SetActive(true);
		}
	}

	/// <summary>
	/// Shows totals over all opened entries. For each row at list position i whose bit i is set,
	/// its first three attribute values are added up. The labels use the attribute ids of row nId,
	/// so every row must have at least three attributes in the same order.
	/// </summary>
	private void SetAllAttr(int nId)
	{
		int nMissionDataById2 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MD_DestinyRecord);
		// The open or closed layout still follows entry nId, even though the values shown are
		// totals.
		if (BitOperator.GetBitFlag(nMissionDataById2, nId - 1))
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
		Tab_MingGeBase dataById = DataInstance<Tab_MingGeBase>.Instance.GetDataById(nId);
		if (dataById == null)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateChangeJob5RedPoint, null);
			UIManager.CloseUI(UIInfo.MingGeTips);
		}
		else
		{
			List<Tab_MingGeBase> listData = DataInstance<Tab_MingGeBase>.Instance.ListData;

			// These arrays hold the totals, names and value texts, one per attribute slot.
			int[] array = { 0, 0, 0 };
			string[] array2 = { "", "", "" };
			string[] array3 = { "", "", "" };
			for (int i = 0; i < listData.Count; i++)
			{
				if (listData[i] == null)
				{
					continue;
				}
				// Position i uses bit i, which matches Init's bit id - 1 when the list holds ids
				// 1, 2, 3 and so on in order. Null rows are skipped.
				if (BitOperator.GetBitFlag(nMissionDataById2, i))
				{
					// For example, opened rows whose first values are 10 and 15 give a total of 25
					// in slot 0.
					array[0] += listData[i].AttrValueList[0];
					array[1] += listData[i].AttrValueList[1];
					array[2] += listData[i].AttrValueList[2];
				}
			}
			array3[0] =UIManager.GetAttrValueTxt(array[0], (EPropertyType)dataById.AttrIdList[0]);
			array3[1] =UIManager.GetAttrValueTxt(array[1], (EPropertyType)dataById.AttrIdList[1]);
			array3[2] =UIManager.GetAttrValueTxt(array[2], (EPropertyType)dataById.AttrIdList[2]);
			array2[0] = StrDictionary.GetClientDictionaryString(dataById.AttrIdList[0]);
			array2[1] = StrDictionary.GetClientDictionaryString(dataById.AttrIdList[1]);
			array2[2] = StrDictionary.GetClientDictionaryString(dataById.AttrIdList[2]);
			// Row nId is expected to have three attributes, to match the three prepared texts.
			for (int j = 0; j < dataById.AttrIdList.Count; j++)
			{
				Transform child = m_AttrListTr.GetChild(j);
				child.Find("Name").GetComponent<UILabel>().text = array2[j];
				child.Find("Value").GetComponent<UILabel>().text = array3[j];
			}
			// The title comes from text 2030800 rather than from an entry name.
			m_NameLabel.text = StrDictionary.GetClientDictionaryString(2030800);
		}
	}
}
