/*
 * Fills one row of the guild list from a GuildMemberUnit and reports clicks on it. Awake binds the
 * labels, sprites and button from the AttributeList on the same object, and SetGuildListItem
 * writes rank, name, level, member count and chief name into them. The click handler raises two
 * events. They carry the row's guild id, read back from the GameObject name, and its row index,
 * read from an "Idx" child label, so the list owner must set both before a click.
 */
using System.Collections.Generic;
using System.Text;
using Shark;
using UnityEngine;

public class GuildListMemberItem : ComponentBase
{
	private UILabel m_GuildId;
	private UILabel m_GuildName;
	private UILabel m_GuildLevel;
	private UILabel m_GuildMemberCount;
	private UILabel m_GuildChiefName;
	private UISprite m_GuildRankNumIcon;
	private UISprite m_GuildRankNumBg;
	private string[] m_RankNumIcons = new string[] {"paiming_01","paiming_02","paiming_03"};
	private string[] m_RankNumBgs = new string[] {"bg4","bg5","bg6"};
	public int IsSelect { get; set; }
	public long GuildId { get; set; }
	public string Name { get; set; }
	public int Level { get; set; }
	public int MemberCount { get; set; }
	public int MaxMemberCount { get; set; }
	public string GulidChiefName { get; set; }

	public override void Awake()
	{
		InitInspector();
	}

	/// <summary>
	/// Slot order in the AttributeList is fixed: labels 0 to 4 are id, name, level, member count
	/// and chief; sprites 0 and 1 are the rank icon and its background; button 0 is the row click.
	/// </summary>
	void InitInspector()
	{
		AttributeList ls = transform.GetComponent<AttributeList>();
		List<GameObject> lstObjs = ls.m_lstGameObj;
		List<UILabel> lstLabels = ls.m_lstLabel;
		List<UISprite> lstSprites = ls.m_lstSprite;
		List<UITexture> lstTexture = ls.m_lstTexture;
		List<UIButton> lstButtons = ls.m_lstUIButton;

		m_GuildId = lstLabels[0];
		m_GuildName = lstLabels[1];
		m_GuildLevel = lstLabels[2];
		m_GuildMemberCount = lstLabels[3];
		m_GuildChiefName = lstLabels[4];
		m_GuildRankNumIcon = lstSprites[0];
		m_GuildRankNumBg = lstSprites[1];
		lstButtons[0].onClick.Add(new EventDelegate(GuildListItemBtnOnClick));
	}

	public void SetGuildListItem(GuildMemberUnit item)
	{
		int RankId = item.RankId;//排第幾
		Name = item.GuildName;
		Level = item.GuildLevel;
		MemberCount = item.GuildMemberCount;
		MaxMemberCount = item.GuildMaxMemberCount;
		GulidChiefName = item.GuildChiefName;
		m_GuildId.text = RankId.ToString();
		m_GuildName.text = Name;
		m_GuildLevel.text = Level.ToString();
		// Member count is written as count/max, e.g. 12 of 30 shows "12/30".
		StringBuilder sb = MyStrBuilder.Get();
		sb.Append(MemberCount);
		sb.Append("/");
		sb.Append(MaxMemberCount);
		m_GuildMemberCount.text = sb.ToString();
		MyStrBuilder.Recycle(sb);
		m_GuildChiefName.text = GulidChiefName;
		// Ranks 1 to 3 replace the number with artwork picked by RankId - 1; for rank 2 the text
		// is cleared and "bg5" and "paiming_02" are shown. Any other rank keeps the number and
		// hides both sprites, so a row that showed a top-three guild before does not keep its
		// icon.
		switch (RankId)
		{
			case 1:
			case 2:
			case 3:
				m_GuildId.text=string.Empty;
				m_GuildRankNumBg.spriteName = m_RankNumBgs[RankId - 1];
				m_GuildRankNumBg.gameObject.SetActive(true);
				m_GuildRankNumIcon.spriteName = m_RankNumIcons[RankId - 1];
				m_GuildRankNumIcon.gameObject.SetActive(true);
			break;
			
			default:
				m_GuildRankNumBg.gameObject.SetActive(false);
				m_GuildRankNumIcon.gameObject.SetActive(false);
			break;
		}
	}

	public void GuildListItemBtnOnClick()
	{
		// long.Parse and int.Parse throw if the object name or the Idx label is not a number, so
		// the row must be named and indexed by the list before it is clicked.
		long name = long.Parse(gameObject.name);
		int idx = int.Parse(transform.Find("Idx").GetComponent<UILabel>().text);
		gameObject.transform.Find("ClickBG").gameObject.SetActive(true);
		CEventManager.Instance.FireEvent(EEventType.Event_OnClickGuildListItem, name, idx);
		CEventManager.Instance.FireEvent(EEventType.Event_GuildClickedGameObject, gameObject);
	}

	void UpdateMessage()
	{
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateFriendMessage);
	}
}
