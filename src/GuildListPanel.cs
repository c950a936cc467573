/*
 * Shows the guild browsing panel: the full guild list, search results, the selected guild's
 * description and buttons to apply, quick-apply, create a guild or contact a chief. Awake asks the
 * server for all guilds, and the replies come back as events registered in OnEnable, each handler
 * updating the view. One wrap-content helper draws the rows, switching its render callback between
 * the full list sorted by RankId and m_SearchList. Row clicks arrive as events from
 * GuildListMemberItem and set mCurClickedGuildId and mLastClickedIdx, which the apply and chief
 * buttons read; GuildDict must be filled by a list or search result first.
 */
using System.Collections.Generic;
using System.Linq;
using Shark;
using UnityEngine;
using System.Text;

public class GuildListPanel : ComponentBase
{
	/// <summary>How CG_SearchGuild.SearchString is read by the server.</summary>
	private enum ESearchType
	{
		ESeachByID = 0,
		ESeachByName = 1,
	}

	private UIInput m_SearchGuildInput;
	private UILabel m_SearchGuildName;
	private UILabel m_GuildDesc;
	private GameObject m_SearchBtn;
	private GameObject m_BackBtn;
	private GameObject m_Grid;
	private GameObject m_GridList;
	private GameObject m_NoneGUildExplain;
	private GameObject m_NoneGUildExplain2;
	private GameObject m_GuildBtns;
	private GameObject m_TitleObj;
	private GameObject[] m_GuildUnits = new GameObject[10];
	private UICustomWrapContent m_FriendWrapContent;
	private Dictionary<long, GuildMemberUnit> GuildDict;
	private UIWrapContentHelper m_FriendWrapContentHelper;
	/// <summary>
	/// -1 means no guild is selected; CanApplyGuild and OnClickCallChiefBtn then show a tip instead
	/// of sending anything.
	/// </summary>
	private long mCurClickedGuildId = -1;
	/// <summary>
	/// Row index of the selected row, or -1 for none; -1 also makes the full-list render select row
	/// 0 by itself.
	/// </summary>
	private int mLastClickedIdx = -1;
	private int m_CreateLimitLevel = 1;
	private GameObject mLastClickedGuild;
	UICommonTitle m_title;
	/// <summary>
	/// Set once the full list has loaded; a search before that moves the grid into view itself.
	/// </summary>
	private bool mHaveGetGuildListSucc = false;
	private List<GuildMemberUnit> m_SearchList=new List<GuildMemberUnit>();
	public override void Awake()
	{
		InitInspector();
		
		m_FriendWrapContentHelper = UIWrapContentHelper.Create(m_FriendWrapContent);
		m_FriendWrapContentHelper.OnRenderEvent = OnRenderWrapContentFriend;
		
		// The reply reaches ShowGuildsReslut through Event_GetAllGuilds.
		CG_GetAllGuildData _GetAllGuildData = new CG_GetAllGuildData();
		_GetAllGuildData.blank = null;
		NetworkSystem.Instance.SendMessage(_GetAllGuildData);

		// A player who already has a guild loses the apply and create buttons.
		if (GameManager.gameManager.PlayerDataPool.GuildId != -1)
			SetObjectFalse();
		
		// Start and OnEnable are called directly, so the grid is parked and the event handlers are
		// registered within Awake.
		Start();
		OnEnable();
	}
	
	void InitInspector()
	{
		var ls = transform.GetComponent<AttributeList>();
		List<GameObject> lstObjs = ls.m_lstGameObj;
		List<UILabel> lstLabels = ls.m_lstLabel;
		List<UISprite> lstSprites = ls.m_lstSprite;
		List<UITexture> lstTexture = ls.m_lstTexture;
		List<UIButton> lstButtons = ls.m_lstUIButton;
		
		m_SearchGuildName = lstLabels[0];
		m_GuildDesc = lstLabels[1];
		m_SearchBtn = lstObjs[0];
		m_BackBtn = lstObjs[1];
		m_Grid = lstObjs[2];
		m_FriendWrapContent = m_Grid.GetComponent<UICustomWrapContent>();
		m_NoneGUildExplain = lstObjs[3];
		m_GuildBtns = lstObjs[4];
		m_TitleObj = lstObjs[5];
		m_GridList = lstObjs[6];
		// Objects 7 to 16 are taken by the ten guild rows in the loop below, so the slots after
		// them start at 17.
		m_NoneGUildExplain2 = lstObjs[17];
		m_title = CheckAndAddComp<UICommonTitle>(lstObjs[18]);
		m_title.Init(98, true, false, MONEYTYPE.MONEY_DIAMOND, MONEYTYPE.MONEY_GUILD, MONEYTYPE.MONEY_GOLD);
		m_SearchGuildInput = lstObjs[19].GetComponent<UIInput>();

		for (int i = 0; i < m_GuildUnits.Length; i++)
		{
			m_GuildUnits[i] = lstObjs[7 + i];
			CheckAndAddComp<GuildListMemberItem>(m_GuildUnits[i]);
		}
		
		lstButtons[1].onClick.Add(new EventDelegate(OnClickQuickApplyBtn));
		lstButtons[2].onClick.Add(new EventDelegate(OnClickApplyBtn));
		lstButtons[3].onClick.Add(new EventDelegate(OnClickCallChiefBtn));
		lstButtons[4].onClick.Add(new EventDelegate(OnClickCreateBtn));
		lstButtons[5].onClick.Add(new EventDelegate(OnClickSearchGuildBtn));
		lstButtons[6].onClick.Add(new EventDelegate(OnClickBackListBtn));
	}
	
	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_GetAllGuilds,ShowGuildsReslut);
		CEventManager.Instance.RegisterEvent<List<long>>(EEventType.Event_GetSearchGuild,ShowSearchGuildList);
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ApplyGuild,OnClickApplyBtnResult);
		CEventManager.Instance.RegisterEvent<int, List<long>, string>(EEventType.Event_QuickApplyGuild,OnClickQuickApplyResult);
		
		CEventManager.Instance.RegisterEvent<long,int>(EEventType.Event_OnClickGuildListItem,OnClickGuild);
		CEventManager.Instance.RegisterEvent<GameObject>(EEventType.Event_GuildClickedGameObject,SetClickedMemberGameobject);
		CEventManager.Instance.RegisterEvent<GC_IsOnLine>(EEventType.Event_PlayerIsOnLine,RecvChiefInfo);
	}
	
	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_GetAllGuilds,ShowGuildsReslut);
		CEventManager.Instance.UnRegisterEvent<List<long>>(EEventType.Event_GetSearchGuild,ShowSearchGuildList);
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ApplyGuild,OnClickApplyBtnResult);
		CEventManager.Instance.UnRegisterEvent<int, List<long>, string>(EEventType.Event_QuickApplyGuild,OnClickQuickApplyResult);
		
		CEventManager.Instance.UnRegisterEvent<long,int>(EEventType.Event_OnClickGuildListItem,OnClickGuild);
		CEventManager.Instance.UnRegisterEvent<GameObject>(EEventType.Event_GuildClickedGameObject,SetClickedMemberGameobject);
		CEventManager.Instance.UnRegisterEvent<GC_IsOnLine>(EEventType.Event_PlayerIsOnLine,RecvChiefInfo);
	}
	
	public override void OnDestroy()
	{
		OnDisable();
	}

	void Start()
	{
		// Keeps the grid out of sight until a successful list result moves it to y 190.
		m_Grid.transform.localPosition=new Vector3(0,10000,0);
	}

	void ShowGuildsReslut(int result)
	{
		// Only results 0 and 65 change the view; any other code leaves it as it is.
		if (result == 0)
		{
			m_Grid.transform.localPosition=new Vector3(0,190,0);
			RefreshFriend();
			mHaveGetGuildListSucc = true;
			m_NoneGUildExplain2.SetActive(false);
		}

		if (result == 65)
		{
			m_NoneGUildExplain2.SetActive(true);
		}
	}

	void OnRenderWrapContentFriend(GameObject gameObj, int idx)
	{
		var list = GameManager.gameManager.GuildManager.GetGuilds();
		if (null == list) return;
		// The list is sorted again for each row drawn, so row idx shows the guild at that place in
		// rank order; with ranks 3, 1, 2, row 0 shows rank 1.
		list = list.OrderBy(x => x.RankId).ToList();
		if (list.Count > 0)
		{
			GuildMemberUnit guild = list[idx];
			gameObj.name = guild.GuildGuidId.ToString();
			// Odd rows, e.g. idx 3, show the alternate background.
			gameObj.transform.Find("DefaultBG").gameObject.SetActive(idx % 2 != 0);
			gameObj.transform.Find("Idx").GetComponent<UILabel>().text = idx.ToString();
			if (mLastClickedIdx == idx)
			{
				gameObj.transform.Find("ClickBG").gameObject.SetActive(true);
			}
			else
			{
				gameObj.transform.Find("ClickBG").gameObject.SetActive(false);
			}
			var item = CheckAndAddComp<GuildListMemberItem>(gameObj);
			item.SetGuildListItem(guild);
			// With nothing selected, drawing row 0 clicks it, which selects the top guild and
			// fills the description.
			if (idx == 0 && mLastClickedIdx == -1)
			{
				item.GuildListItemBtnOnClick();	
			}
		}
	}

	void OnRenderWrapContentFriend2(GameObject gameObj, int idx)
	{
		// ShowSearchGuildList's ResetScroll renders with the last list's row count, before Refresh
		// sets the search's, so rows past the search list are skipped here.
		if (m_SearchList.Count > idx)
		{
			if (mLastClickedIdx == int.Parse(gameObj.transform.Find("Idx").GetComponent<UILabel>().text))
			{
				gameObj.transform.Find("ClickBG").gameObject.SetActive(true);
			}
			else
			{
				gameObj.transform.Find("ClickBG").gameObject.SetActive(false);
			}
			GuildMemberUnit guild = m_SearchList[idx];
			gameObj.name = m_SearchList[idx].GuildGuidId.ToString();
			var item = CheckAndAddComp<GuildListMemberItem>(gameObj);
			gameObj.transform.Find("Idx").GetComponent<UILabel>().text = idx.ToString();
			item.SetGuildListItem(guild);
		}
	}

	public void RefreshFriend()
	{
		// ResetScroll runs before Refresh so the view restarts at the top, with the row count
		// taken from GuildDict.
		GuildDict = GameManager.gameManager.GuildManager.GuildDict;
		m_FriendWrapContentHelper.ResetScroll();
		m_FriendWrapContentHelper.Refresh(GameManager.gameManager.GuildManager.GuildDict.Count);
	}

	void OnClickGuild(long guildid,int idx)
	{
		// Clicking the already selected row does nothing; mLastClickedIdx is reset to -1 when a
		// new search result or the full list again is shown so the first click counts.
		if (mLastClickedIdx == idx) return;
		// mCurClickedGuildId changes only for a guild found in GuildDict, while mLastClickedIdx
		// moves either way.
		if (GuildDict.ContainsKey(guildid))
		{
			SetDescLabel(GuildDict[guildid]);
			mCurClickedGuildId = guildid;
		}
		else
		{
			LogModule.ErrorLog("字典中未找到該公會");
		}
		mLastClickedIdx = idx;
	}

	void SetClickedMemberGameobject(GameObject curClickedMember)
	{
		// Only the previous row's highlight is turned off here; the new row turns on its own
		// ClickBG in GuildListItemBtnOnClick.
		if (curClickedMember != mLastClickedGuild)
		{
			if (mLastClickedGuild != null)
			{
				mLastClickedGuild.transform.Find("ClickBG").gameObject.SetActive(false);
			}
		}
		mLastClickedGuild = curClickedMember;
	}
	void ShowSearchGuildList(List<long> searchGuildList)
	{
		if (!mHaveGetGuildListSucc)
		{
			this.m_Grid.transform.localPosition=new Vector3(0,190,0);
		}
		m_BackBtn.gameObject.SetActive(true);
		m_SearchBtn.gameObject.SetActive(false);
		// An empty result hides the grid and title and leaves m_SearchList and the render callback
		// as they were.
		if (searchGuildList.Count == 0)
		{
			m_NoneGUildExplain.gameObject.SetActive(true);
			m_GridList.SetActive(false);
			m_TitleObj.SetActive(false);
		}
		else
		{
			m_NoneGUildExplain.gameObject.SetActive(false);
			m_GridList.SetActive(true);
			m_TitleObj.SetActive(true);
			m_SearchList.Clear();
			mLastClickedIdx = -1;
			for (int i = 0; i < searchGuildList.Count; i++)
			{
				if (GuildDict == null)
				{
					GuildDict = GameManager.gameManager.GuildManager.GuildDict;
				}

				// Ids missing from GuildDict are logged and skipped, so m_SearchList can be
				// shorter than the server's list, and Refresh uses its own count.
				if (GuildDict.ContainsKey(searchGuildList[i]))
					m_SearchList.Add(GuildDict[searchGuildList[i]]);
				else
					LogModule.ErrorLog("字典中又未找到該工會，是否需要同步一下後臺這裏");
			}
			// A new helper is made over the same wrap content so that rows render from
			// m_SearchList through OnRenderWrapContentFriend2.
			m_FriendWrapContentHelper = UIWrapContentHelper.Create(m_FriendWrapContent);
			m_FriendWrapContentHelper.OnRenderEvent = OnRenderWrapContentFriend2;
			m_FriendWrapContentHelper.ResetScroll();
			m_FriendWrapContentHelper.Refresh(m_SearchList.Count);
			m_Grid.transform.parent.GetComponent<UIScrollView>().ResetPosition ();
		}
	}

	public void OnClickBackListBtn()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect((int) SoundID.SOUND_BUTTON_CLICK,1.0f);
		m_BackBtn.gameObject.SetActive(false);
		m_SearchBtn.gameObject.SetActive(true);
		
		m_SearchGuildInput.value = "";

		if (m_NoneGUildExplain.gameObject.activeSelf)
		{
			m_NoneGUildExplain.gameObject.SetActive(false);
			m_GridList.SetActive(true);
			m_TitleObj.SetActive(true);
		}
		
		// Switches back to the full-list render on whichever helper is current, including one made
		// by a search.
		m_FriendWrapContentHelper.OnRenderEvent = OnRenderWrapContentFriend;
		// A row picked in the search list is not a row of this list, so its first row is selected again.
		mLastClickedIdx = -1;
		RefreshFriend();
		m_Grid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
	}

	void SetDescLabel(GuildMemberUnit guild)
	{
		m_GuildDesc.text = guild.GuildDesc;
	}

	public void OnClickSearchGuildBtn()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect((int) SoundID.SOUND_BUTTON_CLICK,1.0f);
		// The query is taken from the m_SearchGuildName label's text.
		if (m_SearchGuildName.text == null || m_SearchGuildName.text == "")
		{
//			有東西才能搜索
			MessageTipManager.ShowTips(3213);
		}
		else
		{
			m_BackBtn.gameObject.SetActive(true);
			m_SearchBtn.gameObject.SetActive(false);
			Shark.CG_SearchGuild _SearchGuild = new Shark.CG_SearchGuild();
			_SearchGuild.SearchString = m_SearchGuildName.text;
			int num = 0;
			// Text that parses as an int is searched as an ID, e.g. "1024". Text such as "12ab",
			// or a number beyond int range such as "99999999999", fails TryParse and is searched
			// as a name.
			if (int.TryParse(m_SearchGuildName.text, out num))
			{
				_SearchGuild.SearchType = (int) ESearchType.ESeachByID;
			}
			else
			{
				_SearchGuild.SearchType = (int) ESearchType.ESeachByName;
			}

			NetworkSystem.Instance.SendMessage(_SearchGuild);
		}
	}

	//一鍵加入公會
	public void OnClickQuickApplyBtn()
	{
		Shark.CG_QuickApplyGuild _ApplyGuild = new Shark.CG_QuickApplyGuild();
		_ApplyGuild.blank = null;
		Shark.NetworkSystem.Instance.SendMessage(_ApplyGuild);
	}
	public void OnClickApplyBtn()
	{
		if (!CanApplyGuild()) return;
		Shark.CG_ApplyPlayerGuild _ApplyGuild = new CG_ApplyPlayerGuild();
		_ApplyGuild.GuildId = mCurClickedGuildId;
		Shark.NetworkSystem.Instance.SendMessage(_ApplyGuild);
	}

	bool CanApplyGuild()
	{
		if (mCurClickedGuildId == -1)
		{
//			請先選擇公會
			MessageTipManager.ShowTips(3236);
			return false;
		}

		// A selection not found in GuildDict blocks the application and is logged.
		if (GuildDict.ContainsKey(mCurClickedGuildId))
		{
			if (HaveFullMem(GuildDict[mCurClickedGuildId]))
			{
//				請選擇別的公會
				MessageTipManager.ShowTips(3206);
				return false;
			}
			return true;
		}
		else
		{
			LogModule.ErrorLog("字典中又未找到該公會");
			return false;
		}
	}
	
	bool HaveFullMem(GuildMemberUnit guild)
	{
		// A guild counts as full when its count equals its maximum, e.g. 30 of 30; at 29 of 30 the
		// application goes ahead.
		if (guild.GuildMemberCount == guild.GuildMaxMemberCount)
			return true;
		return false;
	}

	public void OnClickCallChiefBtn()
	{
		if (mCurClickedGuildId == -1)
		{
			//			請先選擇公會
			MessageTipManager.ShowTips(3255);
		}
		else
		{
			// A player who is the chief gets a tip. Otherwise the server is asked whether the
			// chief is online, and RecvChiefInfo handles the reply.
			long chiefGuid = GameManager.gameManager.GuildManager.GetChiefGuid(mCurClickedGuildId);
			long myGuid = Singleton<ObjManager>.Instance.MainPlayer.GUID;
			if (chiefGuid == myGuid)
			{
				//自己就是公會長
				MessageTipManager.ShowTips(3256);
			}
			else
			{
				CG_IsOnLine chief = new CG_IsOnLine();
				chief.Guid = chiefGuid;
				NetworkSystem.Instance.SendMessage(chief);
			}
		}
	}

	void RecvChiefInfo(GC_IsOnLine info)
	{
		// Status 0 shows a tip; any other status opens a chat with the returned Guid.
		if (info.status == 0)
			MessageTipManager.ShowTips(1672083);
		else
			OnClickChatBtn(info.Guid);
	}

	public void OnClickChatBtn(long chiefGuid)
	{
		GameManager.gameManager.FriendManager.SendMessage(chiefGuid);
		// The flag is set only for a player who has a guild, before the member UI is closed.
		if (GameManager.gameManager.PlayerDataPool.GuildId != -1)
		{
			GameManager.gameManager.GuildManager.FromGuildtoFriendUI = true;
		}
		UIManager.CloseUI(UIInfo.GuildMemberUI, true);
	}

	public void OnClickCreateBtn()
	{
		//等級不夠
		if (GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level < m_CreateLimitLevel)
		{
			MessageTipManager.ShowTips(3235);
		}
		else
		{
			GameManager.gameManager.SoundManager.PlaySoundEffect((int) SoundID.SOUND_CLICK_UIBUTTON,1.0f);
			UIManager.ShowUI(UIInfo.GuildCreatPanel);
		}
	}

	void OnClickQuickApplyResult(int resultType, List<long> applyGuildId, string guildName)
	{
		// The codes are checked one by one, so a code matching none of them shows nothing.
		if (resultType == 105)
		{
			//				請你先退出工會
			MessageTipManager.ShowTips(3267);	
			UIManager.CloseUI(UIInfo.GuildListPanel);
		}
		if (resultType == 64)
		{
			//				加入申請成功
			MessageTipManager.ShowTips(3264 , guildName );
			UIManager.CloseUI(UIInfo.GuildListPanel);
			ChatInfo chatInfo = ChatTool.AllocChat();
			StringBuilder _Content = MyStrBuilder.Get();
			// The system message is stored as the JoinGuild type number, a comma and the guild
			// name.
			_Content.Append((int)SystemMsgType.JoinGuild);
			_Content.Append(",");
			_Content.Append(guildName);
			chatInfo.Contents = _Content.ToString();
			MyStrBuilder.Recycle(_Content);
			GameManager.gameManager.FriendManager.AddFriendSysMsg(chatInfo);
		}
		
		if (resultType == 0)
		{
			//				成功了
			MessageTipManager.ShowTips(3268);
		}
		if (resultType == 65)
		{
			//沒有符合條件的公會
			MessageTipManager.ShowTips(3211);
		}
	}
	void OnClickApplyBtnResult(int resultType)
	{
		// Only code 64 is handled: the panel closes, and a player who now has a guild id requests
		// that guild's data.
		if (resultType == 64)
		{
			UIManager.CloseUI(UIInfo.GuildListPanel);
			if (GameManager.gameManager.PlayerDataPool.GuildId != -1)
			{
				GameManager.gameManager.GuildManager.GetCurGuildDataMsg(GameManager.gameManager.PlayerDataPool.GuildId,(int)EGuildToastType.EApply);
			}
		}
	}

	void SetObjectFalse()
	{
		// Hides the quick-apply, apply and create buttons, found by their child names under
		// m_GuildBtns.
		m_GuildBtns.transform.Find("ApplyAllGuildBtn").gameObject.SetActive(false);
		m_GuildBtns.transform.Find("ApplyGuildBtn").gameObject.SetActive(false);
		m_GuildBtns.transform.Find("CreateGuildBtn").gameObject.SetActive(false);
	}
}
