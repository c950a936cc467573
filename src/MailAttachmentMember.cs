/*
 * Shows one mail attachment as an item slot: SetMailAttachment picks the item and count text from
 * the attachment's type, and a click sends the mail and attachment indices out through the event
 * manager. MailPanel creates one per attachment, then calls SetMailAttachment and SetYiLingQu.
 * Awake must run first, because it fills m_itemCtrl and the show-type bits that every branch uses.
 */
using Games.Item;
using Shark;
using UnityEngine;

public class MailAttachmentMember : ComponentBase
{
	private UIItemCtrl m_itemCtrl;

	private GameObject m_YiLingQuSprite;

	private int m_MailIndex;

	private int m_AttachmentIndex;

	private SMDMailAttachment m_MailAttachment;

	/// <summary>
	/// Holds this value only until Awake replaces it with the show-type bits looked up for 2301;
	/// every ChangeItem call passes it.
	/// </summary>
	private int m_mailItemCtrlBitNum = 1048575;

	private void SetAttributes()
	{
		AttributeList attrList = GetAttrList();
		// Index 0 of the attribute list must be the item slot (a UIItemCtrl is added if absent),
		// and index 1 must be the received marker.
		m_itemCtrl = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[0]);
		m_YiLingQuSprite = attrList.m_lstGameObj[1];
	}

	public override void Awake()
	{
		SetAttributes();
		m_mailItemCtrlBitNum = Utils.GetBitNumOfItemShowTypeList(2301);
	}

	public int GetMailIndex()
	{
		return m_MailIndex;
	}

	public int GetAttachmentIndex()
	{
		return m_AttachmentIndex;
	}

	public SMDMailAttachment GetMailAttachment()
	{
		return m_MailAttachment;
	}

	public void SetMailAttachment(SMDMailAttachment Attachment, int MailIndex, int AttachmentIndex)
	{
		m_MailIndex = MailIndex;
		m_AttachmentIndex = AttachmentIndex;
		m_MailAttachment = Attachment;
		// When a table lookup below returns null, that branch leaves the slot as it was.
		if (m_MailAttachment == null)
		{
			m_itemCtrl.m_ItemIcon.gameObject.SetActive(value: false);
		}
		else if (m_MailAttachment.MailAttachmentType == 30)
		{
			// Type 30 always shows item 150000003, with the attachment's Exp as the count text.
			Tab_CommonItem dataById = DataInstance<Tab_CommonItem>.Instance.GetDataById(150000003);
			if (dataById != null)
			{
				CItem cItem = new CItem();
				cItem.ItemId = dataById.Id;
				m_itemCtrl.ChangeItem(cItem, m_mailItemCtrlBitNum);
				m_itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
				m_itemCtrl.m_ItemCount.text = Utils.GetExpStringNoDot(Attachment.Exp);
			}
		}
		else if (m_MailAttachment.MailAttachmentType == 31)
		{
			// Type 31 carries a real item whose id, count and bind flag come from ComItem. The
			// star count is copied only when the same id also has a Tab_EquipAttr row.
			Tab_CommonItem dataById2 = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_MailAttachment.ComItem.ItemId);
			if (dataById2 != null)
			{
				CItem cItem2 = new CItem();
				cItem2.ItemId = dataById2.Id;
				cItem2.ItemCount = Attachment.ComItem.ItemCount;
				cItem2.BindFlag = Attachment.ComItem.ItemBind;
				Tab_EquipAttr dataById3 = DataInstance<Tab_EquipAttr>.Instance.GetDataById(m_MailAttachment.ComItem.ItemId);
				if (dataById3 != null)
				{
					cItem2.StartCount = dataById3.StarCount;
				}
				m_itemCtrl.ChangeItem(cItem2, m_mailItemCtrlBitNum);
				m_itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
				m_itemCtrl.SetShowGetWay(bShow: false);
			}
		}
		else
		{
			// Any other type is cast to MONEYTYPE and mapped to its display item, and the count
			// text shows Money.
			Tab_CommonItem dataById4 = DataInstance<Tab_CommonItem>.Instance.GetDataById(Utils.GetMoneyShowItemId((MONEYTYPE)m_MailAttachment.MailAttachmentType));
			if (dataById4 != null)
			{
				CItem cItem3 = new CItem();
				cItem3.ItemId = dataById4.Id;
				m_itemCtrl.ChangeItem(cItem3, m_mailItemCtrlBitNum);
				m_itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
				m_itemCtrl.m_ItemCount.text = Utils.GetExpStringNoDot(Attachment.Money);
			}
		}
	}

	public void SetYiLingQu(bool bState)
	{
		m_YiLingQuSprite.SetActive(bState);
	}

	public void MailAttachmentMemberOnClick()
	{
		// Sends the indices stored by the last SetMailAttachment call.
		CEventManager.Instance.FireEvent(EEventType.Event_ShowAttachment, m_MailIndex, m_AttachmentIndex);
	}
}
