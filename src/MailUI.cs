using System.Collections.Generic;
using Shark;
using UnityEngine;

/// <summary>
/// Another mail list view that fills one fixed Title and DateTime label on the grid.
/// </summary>
public class MailUI : ComponentBase
{
	public UIGrid m_Grid;

	public List<SMDMailData> m_Mails;

	public Dictionary<long, List<MailUnit>> m_MailDict;

	public UIScrollView m_MailsScrollView;

	public UIScrollView m_MailContentScrollView;

	// The window's mail page is the first commit's MailPanel (list, claim, claim-all, delete).
	public override void Awake()
	{
		CheckAndAddComp<MailPanel>(gameObject);
	}

	private void ShowMails()
	{
		if (m_Grid.transform.childCount != 0)
		{
		}
		m_Mails = GameManager.gameManager.PlayerDataPool.Mails;
		// Reads at most 20 mails, fewer when the list is shorter. Each pass overwrites the
		// same two labels, so the last mail read wins.
		for (int i = 0; i < 20 && i < m_Mails.Count; i++)
		{
			m_Grid.transform.Find("Title").GetComponent<UILabel>().text = m_Mails[i].Title;
			System.DateTime dateTime = new System.DateTime(m_Mails[i].SendTime);
			m_Grid.transform.Find("DateTime").GetComponent<UILabel>().text = dateTime.ToString();
		}
		m_Grid.transform.GetComponent<UIGrid>().Reposition();
		m_Grid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
	}
}
