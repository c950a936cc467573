/*
 * Shows a wedding guest invitation window with two candidate tabs, friends and guild members, plus
 * the list of guests already invited. OnEnable copies the friend and guild collections into sorted
 * dictionaries. InitPanelInfo then fills the active tab into grid 1, writes the invited/maximum
 * count label and rebuilds grid 2 from the player's MarryBinKeList. BtnStage records which tab is
 * shown, so the Event_UpdateYaoQingBinKePanel callback redraws the same tab. Row buttons send an
 * invite request built from the guid and name stored on the row. The add button requests a larger
 * guest limit, after a confirmation box unless IsHunLiAdd is already set.
 */
using Shark;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

public class MarryYaoQingPanel : ComponentBase
{
	public UIScrollView m_ScrollView_1;

	public UIGrid m_Grid_1;

	public UIScrollView m_ScrollView_2;

	public UIGrid m_Grid_2;

	public GameObject m_Tag;

	public UILabel m_Time;

	public UILabel m_Label;

	public GameObject m_Active_Btn_1;

	public GameObject m_Active_Btn_2;

	/// <summary>
	/// Both colour prefixes are exactly 10 characters long; the row builders write the same strings
	/// inline, and OnClickYaoQing relies on that length to strip them.
	/// </summary>
	private const string color_1 = "[F4EDC6FF]";

	private const string color_2 = "[ABABABFF]";

	private GameObject m_Label1;

	private GameObject m_Label2;

	/// <summary>
	/// 1 means the friend tab and 2 the guild tab; InitPanelInfo reads it to choose which tab to
	/// redraw.
	/// </summary>
	private int BtnStage = 1;

	/// <summary>
	/// Friend collection ordered with online entries first and then by level descending; rebuilt on
	/// each OnEnable.
	/// </summary>
	private Dictionary<long, FriendUnit> vFriendList = new Dictionary<long, FriendUnit>();

	/// <summary>
	/// Guild member collection in the same order; it keeps its previous contents when the player
	/// has no guild.
	/// </summary>
	private Dictionary<long, SMDGuildMember> vGuildList = new Dictionary<long, SMDGuildMember>();

	public override void Awake()
	{
		AttributeList component = base.transform.GetComponent<AttributeList>();
		m_ScrollView_1 = component.m_lstGameObj[0].GetComponent<UIScrollView>();
		m_Grid_1 = component.m_lstGameObj[1].GetComponent<UIGrid>();
		m_ScrollView_2 = component.m_lstGameObj[2].GetComponent<UIScrollView>();
		m_Grid_2 = component.m_lstGameObj[3].GetComponent<UIGrid>();
		m_Tag = component.m_lstGameObj[4];
		m_Time = component.m_lstGameObj[5].GetComponent<UILabel>();
		m_Label = component.m_lstGameObj[6].GetComponent<UILabel>();
		m_Active_Btn_1 = component.m_lstGameObj[7];
		m_Active_Btn_2 = component.m_lstGameObj[8];
		m_Label1 = component.m_lstGameObj[9];
		m_Label2 = component.m_lstGameObj[10];
		component.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));
		component.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickAddBtn));
		component.m_lstUIButton[3].onClick.Add(new EventDelegate(OnClickFriend));
		component.m_lstUIButton[4].onClick.Add(new EventDelegate(OnClickGuid));
		// Runs the enable path once the references are resolved, so the lists are sorted, the
		// event is registered and the panel is filled.
		OnEnable();
	}

	public override void OnEnable()
	{
		InitFriendListToSort();
		InitGuildListToSort();
		// Any later guest list change raised through this event redraws the current tab, the count
		// and the invited list.
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateYaoQingBinKePanel, InitPanelInfo);
		Init();
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateYaoQingBinKePanel, InitPanelInfo);
	}

	/// <summary>
	/// Unregisters the handler on destroy as well.
	/// </summary>
	public override void OnDestroy()
	{
		OnDisable();
	}

	private void InitGuildListToSort()
	{
		// With no guild the previous vGuildList is kept, and it starts empty, so the guild tab
		// then shows no rows.
		if (GameManager.gameManager.PlayerDataPool.GuildId <= 0)
		{
			return;
		}
		// OrderBy on !IsOnline puts online members first because false sorts before true; ties are
		// ordered by higher CharLevel.
		vGuildList = GameManager.gameManager.GuildManager.GuildMemberDict.OrderBy((KeyValuePair<long, SMDGuildMember> o) => !o.Value.IsOnline).ThenByDescending((KeyValuePair<long, SMDGuildMember> o) => o.Value.CharLevel).ToDictionary((KeyValuePair<long, SMDGuildMember> p) => p.Key, (KeyValuePair<long, SMDGuildMember> o) => o.Value);
	}

	/// <summary>
	/// Comparison ranking online above offline, then higher CharLevel above lower; members of equal
	/// level give -1.
	/// </summary>
	private int SortToGuild(SMDGuildMember vMember1, SMDGuildMember vMember2)
	{
		if (vMember1.IsOnline && !vMember2.IsOnline)
		{
			return 1;
		}
		if (!vMember1.IsOnline && vMember2.IsOnline)
		{
			return -1;
		}
		if (vMember1.CharLevel > vMember2.CharLevel)
		{
			return 1;
		}
		return -1;
	}

	private void InitFriendListToSort()
	{
		// Same ordering as the guild list: online first, then higher Level.
		vFriendList = GameManager.gameManager.FriendManager.FriendDict.OrderBy((KeyValuePair<long, FriendUnit> o) => !o.Value.IsOnline).ThenByDescending((KeyValuePair<long, FriendUnit> o) => o.Value.Level).ToDictionary((KeyValuePair<long, FriendUnit> p) => p.Key, (KeyValuePair<long, FriendUnit> o) => o.Value);
	}

	private void Init()
	{
		m_Label.text = StrDictionary.GetClientDictionaryString(34548);
		InitPanelInfo();
	}

	/// <summary>
	/// Shared refresh for Init and the update event: redraws the current tab, then the count label,
	/// then the invited list.
	/// </summary>
	private void InitPanelInfo()
	{
		if (BtnStage == 1)
		{
			UpdateFriendPanel();
		}
		else
		{
			UpdateGuidPanel();
		}
		UpdateMaxLabel();
		UpdateBinKeList();
	}

	private void UpdateMaxNum()
	{
		UpdateMaxLabel();
	}

	private void UpdateBinKeList()
	{
		// Row i of grid 2 mirrors MarryBinKeList[i]; existing children are reused and new ones are
		// cloned from m_Tag only when the list outgrows them.
		int count = GameManager.gameManager.PlayerDataPool.MarryBinKeList.Count;
		Transform transform = m_Grid_2.transform;
		for (int i = 0; i < count; i++)
		{
			GameObject gameObject = null;
			gameObject = ((i >= transform.childCount) ? NGUITools.AddChild(m_Grid_2.gameObject, m_Tag) : transform.GetChild(i).gameObject);
			// The row name holds the guid as text, which OnClickYaoQing parses back with
			// long.Parse.
			gameObject.name = GameManager.gameManager.PlayerDataPool.MarryBinKeList[i].Guid.ToString();
			if (!gameObject.activeSelf)
			{
				gameObject.SetActive(value: true);
			}
			((Component)gameObject.transform.Find("Name")).GetComponent<UILabel>().text = "[F4EDC6FF]" + GameManager.gameManager.PlayerDataPool.MarryBinKeList[i].Name;
			((Component)gameObject.transform.Find("Btn")).gameObject.SetActive(value: false);
			// includeInactive is needed because the button sits under the Btn child that was just
			// hidden. Clearing first keeps a reused row from stacking handlers.
			gameObject.GetComponentInChildren<UIButton>(true).onClick.Clear();
			gameObject.GetComponentInChildren<UIButton>(true).onClick.Add(new EventDelegate(OnClickYaoQing, gameObject));
		}
		// Surplus rows left from a longer earlier list are hidden rather than destroyed, so they
		// can be reused later.
		if (transform.childCount > count)
		{
			for (int j = count; j < transform.childCount; j++)
			{
				transform.GetChild(j).gameObject.SetActive(value: false);
			}
		}
		m_Grid_2.Reposition();
		// m_Label2 is shown only while the invited list is empty.
		if (count > 0)
		{
			if (m_Label2.activeSelf)
			{
				m_Label2.SetActive(value: false);
			}
		}
		else if (!m_Label2.activeSelf)
		{
			m_Label2.SetActive(value: true);
		}
	}

	private void UpdateMaxLabel()
	{
		StringBuilder stringBuilder = MyStrBuilder.Get();
		// Writes "invited/maximum"; for example, 3 guests with a limit of 20 gives "3/20". The
		// pooled builder is recycled before the label is set.
		stringBuilder.Append(GameManager.gameManager.PlayerDataPool.MarryBinKeList.Count.ToString());
		stringBuilder.Append("/");
		stringBuilder.Append(GameManager.gameManager.PlayerDataPool.HunLiPeopleMaxNum.ToString());
		string text = stringBuilder.ToString();
		MyStrBuilder.Recycle(stringBuilder);
		m_Time.text = text;
	}

	/// <summary>
	/// Fills grid 1 with friends who can still be invited. num counts placed rows, so skipped
	/// friends leave no gaps.
	/// </summary>
	private void UpdateFriendPanel()
	{
		Transform transform = m_Grid_1.transform;
		if (!m_Active_Btn_1.activeSelf)
		{
			m_Active_Btn_1.SetActive(value: true);
		}
		if (m_Active_Btn_2.activeSelf)
		{
			m_Active_Btn_2.SetActive(value: false);
		}
		int num = 0;
		foreach (long key in vFriendList.Keys)
		{
			// flag stays true only when the friend's guid is not already in MarryBinKeList.
			bool flag = true;
			FriendUnit friendUnit = vFriendList[key];
			for (int i = 0; i < GameManager.gameManager.PlayerDataPool.MarryBinKeList.Count; i++)
			{
				if (friendUnit.Guid == GameManager.gameManager.PlayerDataPool.MarryBinKeList[i].Guid)
				{
					flag = false;
					break;
				}
			}
			// The partner, friends below level 110 and friends whose Group is 5 are skipped
			// without taking a row.
			if (friendUnit.Guid == GameManager.gameManager.PlayerDataPool.PartnerGuid)
			{
				continue;
			}
			if (friendUnit.Level < 110)
			{
				continue;
			}
			if (friendUnit.Group == 5)
			{
				continue;
			}
			if (flag)
			{
				GameObject gameObject = null;
				gameObject = ((num >= transform.childCount) ? NGUITools.AddChild(m_Grid_1.gameObject, m_Tag) : transform.GetChild(num).gameObject);
				num++;
				gameObject.name = friendUnit.Guid.ToString();
				if (!gameObject.activeSelf)
				{
					gameObject.SetActive(value: true);
				}
				// Offline names get the grey prefix and online names the light one.
				string text = "[ABABABFF]";
				if (friendUnit.IsOnline)
				{
					text = "[F4EDC6FF]";
				}
				((Component)gameObject.transform.Find("Name")).GetComponent<UILabel>().text = text + friendUnit.Name;
				((Component)gameObject.transform.Find("Btn")).gameObject.SetActive(value: true);
				gameObject.GetComponentInChildren<UIButton>().onClick.Clear();
				gameObject.GetComponentInChildren<UIButton>().onClick.Add(new EventDelegate(OnClickYaoQing, gameObject));
			}
		}
		if (transform.childCount > num)
		{
			for (int j = num; j < transform.childCount; j++)
			{
				transform.GetChild(j).gameObject.SetActive(value: false);
			}
		}
		m_Grid_1.Reposition();
		// Scrolls back to the start after the row set changes.
		m_ScrollView_1.ResetPosition();
		if (num > 0)
		{
			if (m_Label1.activeSelf)
			{
				m_Label1.SetActive(value: false);
			}
		}
		else if (!m_Label1.activeSelf)
		{
			m_Label1.SetActive(value: true);
		}
	}

	/// <summary>
	/// Guild version of the same fill. It draws into the same grid 1 and empty hint m_Label1, so
	/// switching tabs reuses the friend rows.
	/// </summary>
	private void UpdateGuidPanel()
	{
		if (m_Active_Btn_1.activeSelf)
		{
			m_Active_Btn_1.SetActive(value: false);
		}
		if (!m_Active_Btn_2.activeSelf)
		{
			m_Active_Btn_2.SetActive(value: true);
		}
		Transform transform = m_Grid_1.transform;
		int num = 0;
		foreach (long key in vGuildList.Keys)
		{
			SMDGuildMember sMDGuildMember = vGuildList[key];
			// Null entries in the snapshot are skipped without taking a row.
			if (sMDGuildMember == null)
			{
				continue;
			}
			bool flag = true;
			for (int i = 0; i < GameManager.gameManager.PlayerDataPool.MarryBinKeList.Count; i++)
			{
				if (sMDGuildMember.CharGuid == GameManager.gameManager.PlayerDataPool.MarryBinKeList[i].Guid)
				{
					flag = false;
				}
			}
			// A member is excluded if already invited, if it is the main player or the partner, or
			// if it is below level 110. Any one check clears flag.
			if (sMDGuildMember.CharGuid == Singleton<ObjManager>.Instance.MainPlayer.GUID)
			{
				flag = false;
			}
			if (sMDGuildMember.CharGuid == GameManager.gameManager.PlayerDataPool.PartnerGuid)
			{
				flag = false;
			}
			if (sMDGuildMember.CharLevel < 110)
			{
				flag = false;
			}
			if (flag)
			{
				GameObject gameObject = null;
				gameObject = ((num >= transform.childCount) ? NGUITools.AddChild(m_Grid_1.gameObject, m_Tag) : transform.GetChild(num).gameObject);
				num++;
				gameObject.name = sMDGuildMember.CharGuid.ToString();
				if (!gameObject.activeSelf)
				{
					gameObject.SetActive(value: true);
				}
				string text = "[ABABABFF]";
				if (sMDGuildMember.IsOnline)
				{
					text = "[F4EDC6FF]";
				}
				((Component)gameObject.transform.Find("Name")).GetComponent<UILabel>().text = text + sMDGuildMember.CharName;
				((Component)gameObject.transform.Find("Btn")).gameObject.SetActive(value: true);
				gameObject.GetComponentInChildren<UIButton>().onClick.Clear();
				gameObject.GetComponentInChildren<UIButton>().onClick.Add(new EventDelegate(OnClickYaoQing, gameObject));
			}
		}
		if (transform.childCount > num)
		{
			for (int j = num; j < transform.childCount; j++)
			{
				transform.GetChild(j).gameObject.SetActive(value: false);
			}
		}
		m_Grid_1.Reposition();
		m_ScrollView_1.ResetPosition();
		if (num > 0)
		{
			if (m_Label1.activeSelf)
			{
				m_Label1.SetActive(value: false);
			}
		}
		else if (!m_Label1.activeSelf)
		{
			m_Label1.SetActive(value: true);
		}
	}

	public void OnClickClose()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1f);
		UIManager.CloseUI(UIInfo.MarryYaoQing, bPlayAni: true, bAddHistroy: false, null);
	}

	public void OnClickYaoQing(GameObject m_Go)
	{
		// Takes the guid from the row name, and the name from the label text with its first 10
		// characters removed. For example, "[F4EDC6FF]Name" becomes "Name".
		if (!(m_Go == null))
		{
			CG_InviteGuest_Ask cG_InviteGuest_Ask = new CG_InviteGuest_Ask();
			cG_InviteGuest_Ask.PlayerGuid = long.Parse(m_Go.name);
			cG_InviteGuest_Ask.PlayerName = ((Component)m_Go.transform.Find("Name")).GetComponent<UILabel>().text.Remove(0, 10);
			NetworkSystem.Instance.SendMessage(cG_InviteGuest_Ask);
		}
	}

	public void OnClickFriend()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1f);
		// Redraws only grid 1; the count label and invited list stay as they are until the next
		// update event.
		BtnStage = 1;
		UpdateFriendPanel();
	}

	public void OnClickGuid()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1f);
		BtnStage = 2;
		UpdateGuidPanel();
	}

	public void OnClickAddBtn()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1f);
		// Once the limit reaches 50, further requests are refused with a tip.
		if (GameManager.gameManager.PlayerDataPool.HunLiPeopleMaxNum >= 50)
		{
			MessageTipManager.ShowTips(34513);
		}
		else if (GameManager.gameManager.PlayerDataPool.IsHunLiAdd)
		{
			// IsHunLiAdd already set: the request goes out without asking. Otherwise a confirm box
			// opens whose OK callback is SrueOpen.
			CG_AddWeddingMaxNum_Ask cG_AddWeddingMaxNum_Ask = new CG_AddWeddingMaxNum_Ask();
			NetworkSystem.Instance.SendMessage(cG_AddWeddingMaxNum_Ask);
		}
		else
		{
			string clientDictionaryString = StrDictionary.GetClientDictionaryString(34579, 5);
			string clientDictionaryString2 = StrDictionary.GetClientDictionaryString(34580);
			MessageBoxLogic.OpenOptionOkCancelBox(clientDictionaryString, null, SrueOpen, null, clientDictionaryString2, NGUIText.Alignment.Left, -1, -1, null, null, bShowButNotice: true);
		}
	}

	public void SrueOpen(object param)
	{
		// Stores the box's argument, cast to bool, in IsHunLiAdd so later clicks can skip the box,
		// then sends the same request as the direct path.
		GameManager.gameManager.PlayerDataPool.IsHunLiAdd = (bool)param;
		CG_AddWeddingMaxNum_Ask cG_AddWeddingMaxNum_Ask = new CG_AddWeddingMaxNum_Ask();
		NetworkSystem.Instance.SendMessage(cG_AddWeddingMaxNum_Ask);
	}
}
