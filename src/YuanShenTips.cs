/*
 * Shows a tip panel for one Tab_WuXingYuanLi entry. Init runs on Event_InitYuanShenTips and reads
 * the MD_WuXingYuanLi bit mask to show whether the entry is active. It then fills the entry's
 * attributes and needed item and sets an icon from the id. OnClickOpen sends CG_ChangeJob7_Ask
 * with the id when enough items are held, or else shows a tip naming the item. Awake takes all
 * widgets from the attribute list by position, and the click handler reads nId and vCurTab from
 * Init.
 */
using System.Collections.Generic;
using Common;
using Games.Item;
using Shark;
using UnityEngine;


public class YuanShenTips : ComponentBase
{
	public GameObject m_AttrList;

	public Transform m_AttrListTr;

	public GameObject m_Btn;

	public UILabel m_NeedItem;


	public GameObject m_NeedInfo;


	public UILabel m_NameLabel;


	public GameObject m_MyPanel;

	public GameObject m_MyPanel2;

	private int nId;

	public UIItemCtrl vItemCtrl;

	private const string Red = "[FF5365FF]";

	private const string Green = "[5FFFB9FF]";

	private Tab_WuXingYuanLi vCurTab;

	public GameObject m_CloseBtn;

	public UISprite m_YuanShenIcon;

	private int m_BitNum;


	public override void Awake()
	{
		AttributeList sAttrList = GetAttrList();

		List<GameObject> lstGO = sAttrList.m_lstGameObj;

		// The order in m_lstGameObj is fixed: 0 list, 1 open button, 2 need label, 3 need info, 4
		// name label, 5 and 6 panels, 7 item slot, 8 close button, 9 icon.
		m_AttrList = lstGO[0];
		m_AttrListTr = m_AttrList.transform;
		m_Btn = lstGO[1];
		m_NeedItem = lstGO[2].GetComponent<UILabel>();
		m_NeedInfo = lstGO[3];
		m_NameLabel = lstGO[4].GetComponent<UILabel>();
		m_MyPanel = lstGO[5];
		m_MyPanel2 = lstGO[6];
		vItemCtrl = this.CheckAndAddComp<UIItemCtrl>(lstGO[7], true);
		m_BitNum= Utils.GetBitNumOfItemShowTypeList(8003);
		m_CloseBtn= lstGO[8];
		m_YuanShenIcon = lstGO[9].GetComponent<UISprite>();
		// Assigning onClick replaces any handler already set on these objects.
		UIEventListener.Get(m_Btn).onClick = OnClickOpen;
		UIEventListener.Get(m_CloseBtn).onClick = OnClickClose;
		OnEnable();
	}

	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent<int, Vector3>(EEventType.Event_InitYuanShenTips, Init);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<int, Vector3>(EEventType.Event_InitYuanShenTips, Init);
	}

	public void Init(int nYuanShenID, Vector3 Pos)
	{
		nId = nYuanShenID;
		int nMissionDataById2 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MD_WuXingYuanLi);
		// The bit index is the id itself, with no -1, so id 3 checks bit 3.
		if (BitOperator.GetBitFlag(nMissionDataById2, nYuanShenID))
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
		Tab_WuXingYuanLi dataById = DataInstance<Tab_WuXingYuanLi>.Instance.GetDataById(nId);
		vCurTab = dataById;
		if (dataById == null)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateChangeJob7RedPoint, null);
			UIManager.CloseUI(UIInfo.YuanShenTips);
		}
		else
		{
			for (int i = 0; i < dataById.AttrIdList.Count; i++)
			{
				string text = UIManager.GetAttrValueTxt(dataById.AttrValueList[i], (EPropertyType)dataById.AttrIdList[i]);
				string text2 = StrDictionary.GetClientDictionaryString(dataById.AttrIdList[i]);
				Transform child = m_AttrListTr.GetChild(i);
				child.Find("Name").GetComponent<UILabel>().text = text2;
				child.Find("Value").GetComponent<UILabel>().text = text;
			}
			int itemCountByDataId = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById.NeedItemId);

			// Without a row for the needed item, Init stops here and leaves the need label, name,
			// item slot and icon as they were.
			Tab_CommonItem dataById2 = DataInstance<Tab_CommonItem>.Instance.GetDataById(dataById.NeedItemId);
			if (dataById2 == null)
			{
				return;
			}
			string Name = dataById2.Name;

			if (itemCountByDataId >= dataById.NeedItemCount)
			{
				// The text is the color prefix, then the item name, then text 98238 with the held
				// and needed counts.
				m_NeedItem.text = Green + Name + StrDictionary.GetClientDictionaryString(98238, itemCountByDataId, dataById.NeedItemCount);
			}
			else
			{
				m_NeedItem.text = Red + Name + StrDictionary.GetClientDictionaryString(98238, itemCountByDataId, dataById.NeedItemCount);
			}
			m_NameLabel.text = dataById.Name;
			CItem item = new CItem();
			item.ItemId = dataById.NeedItemId;
			item.ItemShowGetPath = true;
			item.ItemCount = itemCountByDataId;
			vItemCtrl.SetNeedCount(dataById.NeedItemCount);
			vItemCtrl.ChangeItem(item, m_BitNum);
			vItemCtrl.SetBtnOnClickNoneBtn();
			vItemCtrl.m_ShowGetPath = true;
			// The sprite name is the id followed by "_changeJob7_Active"; for example, id 3 uses
			// "3_changeJob7_Active".
			m_YuanShenIcon.spriteName = nYuanShenID.ToString() + "_changeJob7_Active";
		}
	}

	public void OnClickOpen(GameObject m_Go)
	{
		// No predecessor check happens here; only the item count decides.
		int itemCountByDataId = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vCurTab.NeedItemId);
		if (itemCountByDataId >= vCurTab.NeedItemCount)
		{
			CG_ChangeJob7_Ask cG_ChangeJob7_Ask = new CG_ChangeJob7_Ask();
			cG_ChangeJob7_Ask.Type = 1;
			// This request carries the entry id along with its type.
			cG_ChangeJob7_Ask.Id = nId;
			NetworkSystem.Instance.SendMessage(cG_ChangeJob7_Ask);
			// null is passed because OnClickClose does not use its argument.
			OnClickClose(null);
		}
		else
		{
			
			Tab_CommonItem dataById = DataInstance<Tab_CommonItem>.Instance.GetDataById(vCurTab.NeedItemId);
			if (dataById == null)
			{
				return;
			}
			MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(2713, dataById.Name));
		}
	}

	public void OnClickClose(GameObject m_Go)
	{
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateChangeJob7RedPoint, null);
		CEventManager.Instance.FireEvent(EEventType.Event_CloseSelectYuanShen, nId);
		m_Btn.SetActive(false);
		UIManager.CloseUI(UIInfo.YuanShenTips);
	}

	public override void OnDestroy()
	{
		// OnDestroy calls OnDisable, so the handler is also removed when the panel is destroyed.
		OnDisable();
	}
}
