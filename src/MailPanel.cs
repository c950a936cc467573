/*
 * Runs the mail window: it copies the player's mails, builds up to 50 list rows, shows the clicked
 * mail's text and attachments, and sends open, claim and delete requests. Control comes in through
 * the three buttons wired in InitInspector and through events registered in OnEnable, such as the
 * SelectMail toggle that each row binding raises and the claim result handled by
 * GetMailAttachment. m_SelectMailDic and m_SelectMailIdList hold the same GUIDs, and the list
 * keeps their order. The delete and claim-all buttons first refill both from every row in the
 * grid. m_CurClickMailMember is the highlighted row, and m_CurIndex is its index into m_Mails.
 */
using System.Collections;
using System.Collections.Generic;
using Shark;
using UnityEngine;

public class MailPanel : ComponentBase
{
	public UIScrollView m_MailScrollView;

	public UIScrollView m_MailContentScrollView;

	public UIScrollView m_MailAttachmentView;

	public UILabel m_MailTitle;

	public UILabel m_MailContent;

	public UISprite m_MailOpBtnSprite;

	public UIGrid m_MailGrid;

	public UIGrid m_MailAttachmentGrid;

	public GameObject m_PrefMailListMember;

	public GameObject m_PrefMailAttachmentMember;

	/// <summary>
	/// Rebuilt from the player data pool on each UpdateMails; row and attachment indices point into
	/// this list.
	/// </summary>
	public List<SMDMailData> m_Mails = null;

	public MailListMember m_CurClickMailMember;

	private int m_CurIndex;

	private GameObject m_FirstMail = null;

	private GameObject itemRoot01;

	private GameObject itemRoot02;

	public GameObject m_NoMailNotice;

	public GameObject m_RightMailTitle;

	public GameObject m_RightAttachmentTitle;

	/// <summary>
	/// Paired with m_SelectMailIdList: every change adds or removes a GUID in both, so
	/// HasNoReceivedMails can look up each listed id here.
	/// </summary>
	private Dictionary<long, SMDMailData> m_SelectMailDic = new Dictionary<long, SMDMailData>();

	private List<long> m_SelectMailIdList = new List<long>();

	private bool isShowMailBtn = false;

	/// <summary>
	/// A value of -1 means there is no mail to re-select. UpdateMails sets it to the previously
	/// clicked mail's GUID when that mail gets a row again, uses it, then resets it.
	/// </summary>
	private long m_CurSelectMailId = -1L;

	public override void Awake()
	{
		InitInspector();
		// itemRoot01 is passed to NGUITools.HideChildren and GetChild for list rows, and
		// itemRoot02 for attachment slots.
		if (itemRoot01 == null)
		{
			itemRoot01 = UIManager.CreateEmptyNode(gameObject);
		}
		if (itemRoot02 == null)
		{
			itemRoot02 = UIManager.CreateEmptyNode(gameObject);
		}
		OnEnable();
	}

	public override void OnEnable()
	{
		// Clearing comes before UpdateMails so the selection sets start empty. Each handler
		// registered here has a matching UnRegisterEvent in OnDisable, and any new handler needs
		// both.
		CleanUpMailUI();
		UpdateMails();
		CEventManager.Instance.RegisterEvent(EEventType.Event_CleanUpMailUI, CleanUpMailUI);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMails, UpdateMails);
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ShowMails, ShowMails);
		CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_ShowAttachment, ShowAttachment);
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_GetMailAttachment, GetMailAttachment);
		CEventManager.Instance.RegisterEvent<SMDMailData>(EEventType.Event_SelectMail, SelectMail);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_CleanUpMailUI, CleanUpMailUI);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMails, UpdateMails);
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ShowMails, ShowMails);
		CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_ShowAttachment, ShowAttachment);
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_GetMailAttachment, GetMailAttachment);
		CEventManager.Instance.UnRegisterEvent<SMDMailData>(EEventType.Event_SelectMail, SelectMail);
	}

	public override void OnDestroy()
	{
		OnDisable();
		// Reloads m_Mails from the player data pool and redraws, as a normal update does.
		UpdateMails();
	}

	private void InitInspector()
	{
		AttributeList attrList = GetAttrList();
		List<GameObject> lstGameObj = attrList.m_lstGameObj;
		// The attribute list must follow this order: objects 0 to 9, labels 0 and 1, sprite 0, and
		// buttons 0 to 2 for claim, delete and claim all.
		m_MailScrollView = lstGameObj[0].GetComponent<UIScrollView>();
		m_MailContentScrollView = lstGameObj[1].GetComponent<UIScrollView>();
		m_MailAttachmentView = lstGameObj[2].GetComponent<UIScrollView>();
		m_MailGrid = lstGameObj[3].GetComponent<UIGrid>();
		m_MailAttachmentGrid = lstGameObj[4].GetComponent<UIGrid>();
		m_PrefMailListMember = lstGameObj[5];
		m_PrefMailAttachmentMember = lstGameObj[6];
		m_NoMailNotice = lstGameObj[7];
		m_RightMailTitle = lstGameObj[8];
		m_RightAttachmentTitle = lstGameObj[9];
		List<UILabel> lstLabel = attrList.m_lstLabel;
		m_MailTitle = lstLabel[0];
		m_MailContent = lstLabel[1];
		m_MailOpBtnSprite = attrList.m_lstSprite[0];
		List<UIButton> lstUIButton = attrList.m_lstUIButton;
		lstUIButton[0].onClick.Add(new EventDelegate(MailOpBtnSpriteOnClick));
		lstUIButton[1].onClick.Add(new EventDelegate(OnClickDeleteBtn));
		lstUIButton[2].onClick.Add(new EventDelegate(OnClickGetAllBtn));
	}

	public void CleanUpMailUI()
	{
		m_MailTitle.gameObject.SetActive(value: false);
		m_MailContent.gameObject.SetActive(value: false);
		m_NoMailNotice.SetActive(value: false);
		m_RightAttachmentTitle.SetActive(value: false);
		m_SelectMailDic.Clear();
		m_SelectMailIdList.Clear();
	}

	public void UpdateMails()
	{
		if (m_Mails != null)
		{
			m_Mails.Clear();
		}
		// A new list, so later changes to the pool's list do not reach m_Mails until the next
		// UpdateMails.
		m_Mails = new List<SMDMailData>();
		m_Mails.AddRange(GameManager.gameManager.PlayerDataPool.Mails);
		// With no mails, the list, content and attachment areas are hidden, the no-mail notice is
		// shown and both selection sets are emptied.
		if (m_Mails.Count == 0)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_RefreshChatMailPoint);
			CEventManager.Instance.FireEvent(EEventType.Event_FindEventUnit, 13);
			m_NoMailNotice.SetActive(value: true);
			m_MailTitle.gameObject.SetActive(value: false);
			m_MailContentScrollView.gameObject.SetActive(value: false);
			m_RightAttachmentTitle.SetActive(value: false);
			NGUITools.HideChildren(m_MailGrid, itemRoot01);
			m_MailGrid.gameObject.SetActive(value: false);
			NGUITools.HideChildren(m_MailAttachmentGrid, itemRoot02);
			m_MailAttachmentGrid.gameObject.SetActive(value: false);
			m_MailAttachmentGrid.transform.parent.parent.gameObject.SetActive(value: false);
			m_MailOpBtnSprite.gameObject.SetActive(value: false);
			m_SelectMailDic.Clear();
			m_SelectMailIdList.Clear();
			return;
		}
		m_NoMailNotice.SetActive(value: false);
		m_MailContentScrollView.gameObject.SetActive(value: true);
		m_RightAttachmentTitle.SetActive(value: true);
		NGUITools.HideChildren(m_MailGrid, itemRoot01);
		m_MailGrid.gameObject.SetActive(value: true);
		// Only the first 50 mails get rows. With 60 mails, rows are built for indices 49 down to
		// 0, and mails 50 to 59 are not listed.
		int num = ((m_Mails.Count > 50) ? 50 : m_Mails.Count);
		for (int num2 = num - 1; num2 > -1; num2--)
		{
			GameObject child = NGUITools.GetChild(m_MailGrid.gameObject, itemRoot01, m_PrefMailListMember);
			MailListMember mailListMember = CheckAndAddComp<MailListMember>(child);
			// Each binding to a different mail raises Event_SelectMail, so SelectMail toggles this
			// GUID. The stored index is the position in m_Mails that ShowMails reads later.
			mailListMember.SetMailList(m_Mails[num2], num2);
			// A GUID that is already selected gets its dictionary entry replaced by this row's
			// data object.
			if (m_SelectMailDic.ContainsKey(mailListMember.m_MailData.MailGuid))
			{
				m_SelectMailDic[mailListMember.m_MailData.MailGuid] = mailListMember.m_MailData;
			}
			mailListMember.SetName();
			mailListMember.SpriteChoose.SetActive(value: false);
			UIEventListener.Get(child).Clear();
			UIEventListener.Get(child).onClick = MailListMemberOnClick;
			// m_FirstMail is set to the first row built, which is placed first in the grid.
			if (num2 == num - 1)
			{
				m_FirstMail = mailListMember.gameObject;
			}
			// Keeps the previously clicked mail's GUID when it appears among the rebuilt rows,
			// taking only the first match while the id is still -1.
			if (m_CurClickMailMember != null && m_CurClickMailMember.m_MailData.MailGuid == mailListMember.m_MailData.MailGuid && m_CurSelectMailId == -1)
			{
				m_CurSelectMailId = mailListMember.m_MailData.MailGuid;
			}
		}
		m_MailGrid.Reposition();
		// Bounds are clamped after the next fixed update, in a coroutine run on
		// StartCoroutineManager rather than on this component.
		StartCoroutineManager.inst.StartCoroutine(RestrictWithinBounds());
		// Re-selects the previously clicked mail by row name. Otherwise the first row built is
		// clicked, which also displays that mail.
		if (m_CurSelectMailId != -1)
		{
			SelectObjBySelectMailId();
		}
		else
		{
			MailListMemberOnClick(m_FirstMail);
		}
		m_CurSelectMailId = -1L;
		isShowMailBtn = false;
		// Scans every mail, not only the 50 listed. When none is in state 1 or 2, the chat mail
		// point and event unit 13 are refreshed, as in the empty case.
		for (int i = 0; i < m_Mails.Count; i++)
		{
			if (m_Mails[i].MailState == 2 || m_Mails[i].MailState == 1)
			{
				isShowMailBtn = true;
				break;
			}
		}
		if (!isShowMailBtn)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_RefreshChatMailPoint);
			CEventManager.Instance.FireEvent(EEventType.Event_FindEventUnit, 13);
		}
	}

	private void SelectObjBySelectMailId()
	{
		// Clicks every child whose name equals the GUID string set by MailListMember.SetName; the
		// loop does not stop at the first match.
		int childCount = m_MailGrid.transform.childCount;
		string b = m_CurSelectMailId.ToString();
		for (int i = 0; i < childCount; i++)
		{
			Transform child = m_MailGrid.GetChild(i);
			if (child != null && child.name == b)
			{
				MailListMemberOnClick(child.gameObject);
			}
		}
	}

	private IEnumerator RestrictWithinBounds()
	{
		yield return new WaitForFixedUpdate();
		m_MailScrollView.RestrictWithinBounds(instant: true);
	}

	public void MailListMemberOnClick(GameObject go)
	{
		if (!(go == null))
		{
			MailListMember mailListMember = CheckAndAddComp<MailListMember>(go);
			if (m_CurClickMailMember != null)
			{
				// The old row's highlight is undone through SetMailFontColor, which restores its
				// state colours and sprites.
				m_CurClickMailMember.SpriteChoose.SetActive(value: false);
				m_CurClickMailMember.SetMailFontColor();
			}
			mailListMember.SpriteChoose.SetActive(value: true);
			mailListMember.SpriteRead.SetActive(value: false);
			mailListMember.SpriteNotRead.SetActive(value: false);
			mailListMember.Title.color = Utils.GetColorByString("292E39");
			mailListMember.DateTime.color = Utils.GetColorByString("292E39");
			m_CurClickMailMember = mailListMember;
			// Uses the row's stored index, which is its position in m_Mails.
			ShowMails(mailListMember.GetMailIndex());
		}
	}

	public void ShowMails(int MailIndex)
	{
		// An index past the end of m_Mails is ignored, and the display stays unchanged.
		if (m_Mails.Count <= MailIndex)
		{
			return;
		}
		m_CurIndex = MailIndex;
		m_MailTitle.text = m_Mails[MailIndex].Title;
		m_MailContent.text = m_Mails[MailIndex].Content.Replace("#r", "\n");
		m_MailTitle.gameObject.SetActive(value: true);
		m_MailContent.gameObject.SetActive(value: true);
		m_MailContentScrollView.ResetPosition();
		// The claim button and attachment area start hidden; only the branches below reopen them.
		m_MailOpBtnSprite.gameObject.SetActive(value: false);
		m_MailAttachmentGrid.gameObject.SetActive(value: false);
		m_MailAttachmentGrid.transform.parent.parent.gameObject.SetActive(value: false);
		int attachmentNum = m_Mails[MailIndex].AttachmentNum;
		// With AttachmentNum above zero, only unreceived attachments get slots, and each keeps its
		// position in Attachments. For example, attachments [received, unreceived] give one slot
		// with AttachmentIndex 1.
		if (attachmentNum > 0)
		{
			m_MailOpBtnSprite.gameObject.SetActive(value: true);
			NGUITools.HideChildren(m_MailAttachmentGrid, itemRoot02);
			m_MailAttachmentGrid.gameObject.SetActive(value: true);
			m_MailAttachmentGrid.transform.parent.parent.gameObject.SetActive(value: true);
			for (int i = 0; i < m_Mails[MailIndex].Attachments.Count; i++)
			{
				if (!m_Mails[MailIndex].Attachments[i].IsReceived)
				{
					GameObject child = NGUITools.GetChild(m_MailAttachmentGrid.gameObject, itemRoot02, m_PrefMailAttachmentMember);
					MailAttachmentMember mailAttachmentMember = CheckAndAddComp<MailAttachmentMember>(child);
					mailAttachmentMember.SetMailAttachment(m_Mails[MailIndex].Attachments[i], MailIndex, i);
					mailAttachmentMember.SetYiLingQu(bState: false);
				}
			}
			m_MailAttachmentGrid.transform.GetComponent<UIGrid>().Reposition();
			m_MailAttachmentGrid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
		}
		else if (m_Mails[MailIndex].NpcId <= 0)
		{
			// Reached when no attachments are claimable and NpcId is at most 0: every attachment
			// is shown with its received marker on and no claim button. With NpcId above 0, the
			// area stays hidden.
			NGUITools.HideChildren(m_MailAttachmentGrid, itemRoot02);
			m_MailAttachmentGrid.gameObject.SetActive(value: true);
			m_MailAttachmentGrid.transform.parent.parent.gameObject.SetActive(value: true);
			for (int j = 0; j < m_Mails[MailIndex].Attachments.Count; j++)
			{
				GameObject child2 = NGUITools.GetChild(m_MailAttachmentGrid.gameObject, itemRoot02, m_PrefMailAttachmentMember);
				MailAttachmentMember mailAttachmentMember2 = CheckAndAddComp<MailAttachmentMember>(child2);
				mailAttachmentMember2.SetMailAttachment(m_Mails[MailIndex].Attachments[j], MailIndex, j);
				mailAttachmentMember2.SetYiLingQu(bState: true);
			}
			m_MailAttachmentGrid.transform.GetComponent<UIGrid>().Reposition();
			m_MailAttachmentGrid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
		}
		// Only state 1 goes on: the highlighted row is set to state 4 locally, with icon 2 and no
		// red alert, and CG_OpenMail reports the mail.
		if (1 != m_Mails[MailIndex].MailState)
		{
			return;
		}
		if (m_CurClickMailMember != null)
		{
			m_CurClickMailMember.State.spriteName = "2";
			m_CurClickMailMember.RedAlert.SetActive(value: false);
			m_CurClickMailMember.m_MailData.MailState = 4;
		}
		CG_OpenMail cG_OpenMail = new CG_OpenMail();
		cG_OpenMail.MailGuid = m_Mails[MailIndex].MailGuid;
		NetworkSystem.Instance.SendMessage(cG_OpenMail);
	}

	public void ShowAttachment(int MailIndex, int AttachmentIndex)
	{
	}

	public void MailOpBtnSpriteOnClick()
	{
		CG_GetMailAttachment cG_GetMailAttachment = new CG_GetMailAttachment();
		// Claims only the highlighted mail; with no highlighted row, no request is sent.
		if (m_CurClickMailMember != null && !cG_GetMailAttachment.MailGuid.Contains(m_CurClickMailMember.m_MailData.MailGuid))
		{
			cG_GetMailAttachment.MailGuid.Add(m_CurClickMailMember.m_MailData.MailGuid);
		}
		if (cG_GetMailAttachment.MailGuid.Count > 0)
		{
			NetworkSystem.Instance.SendMessage(cG_GetMailAttachment);
		}
	}

	public void OnClickDeleteBtn()
	{
		// GetMailList refills the selection with every row in the grid, so deletion covers all
		// listed mails.
		GetMailList();
		// When rows exist and HasNoReceivedMails finds none, tip 9600 is shown and nothing is
		// sent. With no rows, tip 36201 is shown instead.
		if (!HasNoReceivedMails() && m_SelectMailIdList.Count > 0)
		{
			MessageTipManager.ShowTips(9600);
			return;
		}
		CG_DeleteMail cG_DeleteMail = new CG_DeleteMail();
		cG_DeleteMail.MailGuid.AddRange(m_SelectMailIdList);
		if (cG_DeleteMail.MailGuid.Count > 0)
		{
			NetworkSystem.Instance.SendMessage(cG_DeleteMail);
		}
		else
		{
			MessageTipManager.ShowTips(36201);
		}
	}

	private bool HasNoReceivedMails()
	{
		// Returns at the first selected mail for which HasNoReceived is true. Every id in the list
		// must also be a key in m_SelectMailDic.
		int count = m_SelectMailIdList.Count;
		for (int i = 0; i < count; i++)
		{
			long key = m_SelectMailIdList[i];
			if (HasNoReceived(m_SelectMailDic[key]))
			{
				return true;
			}
		}
		return false;
	}

	private bool HasNoReceived(SMDMailData data)
	{
		// Returns true when any non-null attachment has IsReceived set, or when there are no
		// attachments and MailState is 4. A mail whose attachments are all unreceived returns
		// false.
		List<SMDMailAttachment> attachments = data.Attachments;
		int count = attachments.Count;
		for (int i = 0; i < count; i++)
		{
			if (attachments[i] == null)
			{
				continue;
			}
			if (attachments[i].IsReceived)
			{
				return true;
			}
		}
		if (count == 0 && data.MailState == 4)
		{
			return true;
		}
		return false;
	}

	public void GetMailAttachment(int Result)
	{
		// Result 0 hides the claim button and the attachment grid but keeps the grid's container
		// visible. Result 91 redraws the current mail, and other codes change nothing.
		if (Result == 0)
		{
			m_MailOpBtnSprite.gameObject.SetActive(value: false);
			m_MailAttachmentGrid.transform.parent.parent.gameObject.SetActive(value: true);
			m_MailAttachmentGrid.gameObject.SetActive(value: false);
		}
		if (91 == Result)
		{
			ShowMails(m_CurIndex);
		}
	}

	public void SelectMail(SMDMailData data)
	{
		long mailGuid = data.MailGuid;
		// Toggles the GUID: a second call for the same mail removes what the first added, and both
		// collections change together.
		if (m_SelectMailDic.ContainsKey(mailGuid))
		{
			m_SelectMailDic.Remove(mailGuid);
			m_SelectMailIdList.Remove(mailGuid);
		}
		else
		{
			m_SelectMailDic.Add(mailGuid, data);
			m_SelectMailIdList.Add(mailGuid);
		}
	}

	public void OnClickGetAllBtn()
	{
		GetMailList();
		CG_GetMailAttachment cG_GetMailAttachment = new CG_GetMailAttachment();
		// Claims attachments for every listed row; with no rows, tip 36200 is shown instead.
		cG_GetMailAttachment.MailGuid.AddRange(m_SelectMailIdList);
		if (cG_GetMailAttachment.MailGuid.Count > 0)
		{
			NetworkSystem.Instance.SendMessage(cG_GetMailAttachment);
		}
		else
		{
			MessageTipManager.ShowTips(36200);
		}
	}

	private void GetMailList()
	{
		// Both collections are emptied and refilled from the grid's children, and Dictionary.Add
		// throws if two rows carry the same GUID.
		m_SelectMailIdList.Clear();
		m_SelectMailDic.Clear();
		for (int i = 0; i < m_MailGrid.GetChildList().Count; i++)
		{
			MailListMember mailListMember = CheckAndAddComp<MailListMember>(m_MailGrid.GetChildList()[i].gameObject);
			m_SelectMailDic.Add(mailListMember.m_MailData.MailGuid, mailListMember.m_MailData);
			m_SelectMailIdList.Add(mailListMember.m_MailData.MailGuid);
		}
	}
}
