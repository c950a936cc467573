/*
 * Binds one row of the mail list. SetMailList shows a shortened title and the send time, colours
 * the row by mail state and raises Event_SelectMail, which MailPanel turns into a selection
 * toggle. MailPanel reads the row back through its getters and properties and names it by GUID
 * with SetName so it can find it again. It also calls SetMailFontColor to undo its own highlight.
 */
using System;
using Shark;
using UnityEngine;

public class MailListMember : ComponentBase
{
	private UILabel m_Title;

	private UILabel m_DateTime;

	private UISprite m_State;

	private GameObject m_SpriteChoose;

	private GameObject m_SpriteRead;

	private GameObject m_SpriteNotRead;

	public SMDMailData m_MailData;

	private int m_MailIndex;

	private GameObject m_RedAlert;

	private GameObject m_ReceiveTag;

	public UILabel Title
	{
		get
		{
			return m_Title;
		}
		set
		{
			m_Title = value;
		}
	}

	public UILabel DateTime
	{
		get
		{
			return m_DateTime;
		}
		set
		{
			m_DateTime = value;
		}
	}

	public UISprite State
	{
		get
		{
			return m_State;
		}
		set
		{
			m_State = value;
		}
	}

	public GameObject SpriteChoose
	{
		get
		{
			return m_SpriteChoose;
		}
		set
		{
			m_SpriteChoose = value;
		}
	}

	public GameObject SpriteRead
	{
		get
		{
			return m_SpriteRead;
		}
		set
		{
			m_SpriteRead = value;
		}
	}

	public GameObject SpriteNotRead
	{
		get
		{
			return m_SpriteNotRead;
		}
		set
		{
			m_SpriteNotRead = value;
		}
	}

	public GameObject RedAlert
	{
		get
		{
			return m_RedAlert;
		}
		set
		{
			m_RedAlert = value;
		}
	}

	private void SetAttributes()
	{
		AttributeList attrList = GetAttrList();
		m_Title = attrList.m_lstGameObj[0].GetComponent<UILabel>();
		m_DateTime = attrList.m_lstGameObj[1].GetComponent<UILabel>();
		m_State = attrList.m_lstGameObj[2].GetComponent<UISprite>();
		m_SpriteChoose = attrList.m_lstGameObj[3];
		m_SpriteRead = attrList.m_lstGameObj[4];
		m_SpriteNotRead = attrList.m_lstGameObj[5];
		m_RedAlert = attrList.m_lstGameObj[6];
		// Attribute slots 0 to 6 and slot 8 are read, so the attribute list must keep this order.
		m_ReceiveTag = attrList.m_lstGameObj[8];
	}

	public override void Awake()
	{
		SetAttributes();
	}

	public int GetMailIndex()
	{
		return m_MailIndex;
	}

	public SMDMailData GetMailData()
	{
		return m_MailData;
	}

	public void SetMailList(SMDMailData Mail, int MailIndex)
	{
		m_MailIndex = MailIndex;
		// This is computed before m_MailData is replaced, so it compares the old GUID with the new
		// one. Mail must still be non-null, because the lines below read it.
		bool sameMail = m_MailData != null && Mail != null && m_MailData.MailGuid.Equals(Mail.MailGuid);
		m_MailData = Mail;
		m_Title.text = m_MailData.Title;
		// A 10-character title, for example, becomes its first 7 characters followed by six dots.
		if (m_Title.text.Length > 7)
		{
			m_Title.text = m_Title.text.Substring(0, 7) + "......";
		}
		// The DateTime(long) constructor reads SendTime as .NET ticks.
		System.DateTime dateTime = new System.DateTime(m_MailData.SendTime);
		m_DateTime.text = dateTime.ToString("yyyy-MM-dd  HH:mm:ss");
		SetMailFontColor();
		// Binding a row fires SelectMail, which toggles this mail's entry in the panel's
		// selection; it fires only when the row takes a different mail.
		if (!sameMail)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_SelectMail, m_MailData);
		}
	}

	public void SetName()
	{
		// MailPanel.SelectObjBySelectMailId finds rows by comparing this name with the GUID's
		// string form.
		base.transform.name = m_MailData.MailGuid.ToString();
	}

	public void SetMailFontColor()
	{
		// The colours are reset first, because MailPanel calls this to undo the dark highlight on
		// a row it deselects.
		m_Title.color = Utils.GetColorByString("B8D7FF");
		m_DateTime.color = Utils.GetColorByString("FBFFFF");
		// States 1 and 2 show the red alert and the unread sprite, while 3 and 4 show the read
		// sprite. Any other state leaves the sprites and the state icon unchanged.
		switch (m_MailData.MailState)
		{
		case 1:
			m_RedAlert.SetActive(value: true);
			m_SpriteRead.SetActive(value: false);
			m_SpriteNotRead.SetActive(value: true);
			m_State.spriteName = "1";
			break;
		case 4:
			m_RedAlert.SetActive(value: false);
			m_SpriteRead.SetActive(value: true);
			m_SpriteNotRead.SetActive(value: false);
			m_State.spriteName = "2";
			break;
		case 2:
			m_RedAlert.SetActive(value: true);
			m_SpriteRead.SetActive(value: false);
			m_SpriteNotRead.SetActive(value: true);
			m_State.spriteName = "3";
			break;
		case 3:
			m_RedAlert.SetActive(value: false);
			m_SpriteRead.SetActive(value: true);
			m_SpriteNotRead.SetActive(value: false);
			m_State.spriteName = "4";
			break;
		}
	}
}
