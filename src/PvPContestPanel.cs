/*
 * Shows a PvP contest panel with the player's own standing, a ranking list, a list of
 * winning-streak and match-result notices, a countdown, the remaining rounds and two claimable
 * rewards. Awake binds the widgets, fills the static activity text and the player's row from
 * cached data, then calls OnEnable and Start to register event handlers, start a one-second timer
 * and fill the ranking list. A rank-data response arrives through
 * Event_UpdatePvpContestPanelByRequestMsg; UpdatePanelByRequestMsg loads the seconds and streak
 * list, sets m_isCanCountDown and fills both lists. That flag gates both the per-second countdown
 * in UpdateTime and FillRightScrollView. Button handlers send match, cancel and reward requests,
 * and the server's replies come back as events that change the match state, the reward state and
 * the money label.
 */
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Shark;
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

public class PvPContestPanel : ComponentBase
{
	/// <summary>
	/// True until the first OnFilterValueChange call, which then copies the stored filter
	/// preference into the toggle instead of overwriting the preference.
	/// </summary>
	private bool m_isOnStartSet = true;

	private UIScrollView m_rankScrollView;

	private UICustomWrapContent m_rankWrapContent;

	private UIScrollView m_rewardTipsScrollView;

	private UICustomWrapContent m_rewardTipsWrapContent;

	private UILabel m_myOrderLabel;

	private UILabel m_myRoleNameLabel;

	private UILabel m_mySuccRateLabel;

	private UILabel m_myScoreLabel;

	private UISprite m_myRankIcon;

	private UILabel m_myVipLevel;

	private UILabel m_myRankLabel;

	private UISprite m_myRealmSp;

	private UILabel m_leftTimeLabel;

	private UILabel m_successRateLabel;

	private UILabel m_scoreLabel;

	private UILabel m_comboSuccessLabel;

	private UIToggle m_toggleBtn;

	private UILabel m_btnLabel;

	private UILabel m_isOnMatchingLabel;

	private UILabel m_tipsLabel;

	private UIItemCtrl m_firstItemCtrl;

	private UIItemCtrl m_fiveItemCtrl;

	private GameObject m_battalInfoContainer;

	private Tab_CommonItem m_firstComItem;

	private Tab_CommonItem m_fiveComItem;

	private PvPContestData m_pvpContestData;

	/// <summary>
	/// Seconds left in the countdown, loaded from the server message and decreased by one on each
	/// UpdateTime tick.
	/// </summary>
	private int m_seconds;

	private EPvpType m_pvpType;

	/// <summary>
	/// Streak entries from the latest server message, in reversed order; m_currentRewardTipsList is
	/// either this same list or a filtered copy of it.
	/// </summary>
	private List<SMDPvpWinningStreak> m_allRewardTipsList;

	private List<SMDPvpWinningStreak> m_currentRewardTipsList;

	/// <summary>
	/// Keeps the end-of-countdown close-and-tip action in UpdateTime from running more than once.
	/// </summary>
	private bool m_isNotifiedBtnShowFlag;

	/// <summary>
	/// Stays false until a rank-data message arrives; until then timer ticks do nothing and
	/// FillRightScrollView does not fill the notice list.
	/// </summary>
	private bool m_isCanCountDown;

	/// <summary>
	/// Sprite names for places one to three, indexed by rank minus one or by row index.
	/// </summary>
	private string[] m_rankIconName = new string[3]
	{
		"paiming_01",
		"paiming_02",
		"paiming_03"
	};

	private string[] m_rankBgName = new string[3]
	{
		"RankBg_1",
		"RankBg_2",
		"RankBg_3"
	};

	/// <summary>
	/// Bounds of the dictionary-id range from which a random waiting tip is drawn while matching.
	/// </summary>
	private const int RAND_STR_DICT_ID_STA = 12002;

	private const int RAND_STR_DICT_ID_END = 12011;

	/// <summary>
	/// Set once a pvp type other than EPT_Null has been recorded, so later messages do not replace
	/// the stored type.
	/// </summary>
	private bool m_isSetPrizeIocn;

	private UIWrapContentHelper m_rankWrapContentHelper;

	private UIWrapContentHelper m_rewardTipsWrapContentHelper;

	private List<SMDPvpTopPlayer> m_pvpTopPlayers;

	/// <summary>
	/// The two lists are parked at the hide position until their data is filled, then moved back to
	/// the show position saved in Awake.
	/// </summary>
	private Vector3 m_leftHidePosit;

	private Vector3 m_leftShowPosit;

	private Vector3 m_rightHidePosit;

	private Vector3 m_rightShowPosit;

	private string RewardEffectName = "WS_UI_jiangli_tishi_01";

	private UILabel m_TimeLabel;

	private UILabel m_CountLabel;

	private UILabel m_TypeLabel;

	private UILabel m_LevelLabel;

	private UILabel m_DescLabel;

	private GameObject m_EnableBtn;

	private GameObject m_DisableBtn;

	private UIItemCtrl[] m_ItemCtrls;

	private GameObject m_FirstWinEffect;

	private GameObject m_FiveBattleEffect;

	private GameObject m_FirstFinishFlag;

	private GameObject m_FiveFinishFlag;

	private int m_FirstWinReward;

	private int m_FiveBattleReward;

	/// <summary>
	/// Display flags for item icons, read once from setting 6306 and passed to every ChangeItem
	/// call.
	/// </summary>
	private int m_BitNum;

	private int m_timerID;

	/// <summary>
	/// Each index must match the order of the objects, labels, sprites and buttons in the prefab's
	/// attribute list, or widgets get bound to the wrong fields.
	/// </summary>
	private void SetAttributes()
	{
		m_ItemCtrls = new UIItemCtrl[3];
		m_BitNum = Utils.GetBitNumOfItemShowTypeList(6306);
		AttributeList attrList = GetAttrList();
		m_rankScrollView = attrList.m_lstGameObj[0].GetComponent<UIScrollView>();
		m_rankWrapContent = attrList.m_lstGameObj[1].GetComponent<UICustomWrapContent>();
		m_rewardTipsScrollView = attrList.m_lstGameObj[2].GetComponent<UIScrollView>();
		m_rewardTipsWrapContent = attrList.m_lstGameObj[3].GetComponent<UICustomWrapContent>();
		m_toggleBtn = attrList.m_lstGameObj[4].GetComponent<UIToggle>();
		m_firstItemCtrl = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[5]);
		m_battalInfoContainer = attrList.m_lstGameObj[7];
		m_EnableBtn = attrList.m_lstGameObj[8];
		m_DisableBtn = attrList.m_lstGameObj[9];
		m_ItemCtrls[0] = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[10]);
		m_ItemCtrls[1] = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[11]);
		m_ItemCtrls[2] = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[12]);
		m_FirstWinEffect = attrList.m_lstGameObj[13];
		m_FiveBattleEffect = attrList.m_lstGameObj[14];
		m_FirstFinishFlag = attrList.m_lstGameObj[15];
		m_FiveFinishFlag = attrList.m_lstGameObj[16];
		m_myOrderLabel = attrList.m_lstLabel[0];
		m_myRoleNameLabel = attrList.m_lstLabel[1];
		m_mySuccRateLabel = attrList.m_lstLabel[2];
		m_myScoreLabel = attrList.m_lstLabel[3];
		m_leftTimeLabel = attrList.m_lstLabel[4];
		m_successRateLabel = attrList.m_lstLabel[5];
		m_scoreLabel = attrList.m_lstLabel[6];
		m_comboSuccessLabel = attrList.m_lstLabel[7];
		m_btnLabel = attrList.m_lstLabel[8];
		m_isOnMatchingLabel = attrList.m_lstLabel[9];
		m_tipsLabel = attrList.m_lstLabel[10];
		m_TimeLabel = attrList.m_lstLabel[11];
		m_CountLabel = attrList.m_lstLabel[12];
		m_TypeLabel = attrList.m_lstLabel[13];
		m_LevelLabel = attrList.m_lstLabel[14];
		m_DescLabel = attrList.m_lstLabel[15];
		m_myVipLevel = attrList.m_lstLabel[16];
		m_myRankLabel = attrList.m_lstLabel[17];
		m_myRankIcon = attrList.m_lstSprite[0];
		m_myRealmSp = attrList.m_lstSprite[1];
		attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseBtnOnClick));
		attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(MatchBtnOnClick));
		attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickFirstWinRewardBtn));
		attrList.m_lstUIButton[3].onClick.Add(new EventDelegate(OnClickFiveBattleRewardBtn));
	}

	/// <summary>
	/// The data pool reference must be taken before SetAttributes and the later steps, because
	/// OnFilterValueChange and the fill methods read it.
	/// </summary>
	public override void Awake()
	{
		m_pvpContestData = GameManager.gameManager.PlayerDataPool.PvPContestData;
		SetAttributes();
		m_rankWrapContentHelper = UIWrapContentHelper.Create(m_rankWrapContent);
		m_rankWrapContentHelper.OnRenderEvent = OnRenderRankWrapContent;
		// Saves each list's layout position as its show position, then moves the list far off
		// screen until data arrives.
		m_leftHidePosit = new Vector3(-10000f, -10000f, 0f);
		m_leftShowPosit = m_rankWrapContent.transform.localPosition;
		m_rankWrapContent.transform.localPosition = m_leftHidePosit;
		m_rewardTipsWrapContentHelper = UIWrapContentHelper.Create(m_rewardTipsWrapContent);
		m_rewardTipsWrapContentHelper.OnRenderEvent = OnRenderRewardTipsWrapContent;
		m_rightHidePosit = m_leftHidePosit;
		m_rightShowPosit = m_rewardTipsWrapContent.transform.localPosition;
		m_rewardTipsWrapContent.transform.localPosition = m_rightHidePosit;
		Tab_ActivityBase dataById = DataInstance<Tab_ActivityBase>.Instance.GetDataById(8);
		if (dataById != null)
		{
			m_TimeLabel.text = dataById.TxtTips;
			m_TypeLabel.text = ((dataById.OpenTimeType == 0) ? StrDictionary.GetClientDictionaryString(1667046) : StrDictionary.GetClientDictionaryString(1667047));
			// Both values come from the same mission record: the low two digits are the count
			// used, the part above the thousands is compared with the refresh check. For example,
			// 123004 gives a used count of 4 and 123.
			int num = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)dataById.JoinCountId) % 100;
			int num2 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)dataById.JoinCountId) / 1000;
			// The used count is subtracted only when the refresh check returns the stored value
			// unchanged; otherwise the full Rounds are available. With Rounds 10, used 4 and a
			// matching value, the label reads 6/10.
			if (TimeCheckHelp.CheckRefreshTime(num2, ERefreshType.rt_Day) == num2)
			{
				num = dataById.Rounds - num;
			}
			else
			{
				num = dataById.Rounds;
			}
			// Having rounds left shows the enabled match button; at zero the disabled one is
			// shown, and MatchBtnOnClick checks it to refuse matching.
			if (num > 0)
			{
				StringBuilder stringBuilder = MyStrBuilder.Get();
				stringBuilder.Append("[FBFFFF]");
				stringBuilder.Append(num);
				stringBuilder.Append("/");
				stringBuilder.Append(dataById.Rounds);
				stringBuilder.Append("[-]");
				string text = stringBuilder.ToString();
				MyStrBuilder.Recycle(stringBuilder);
				m_CountLabel.text = text;
				m_EnableBtn.SetActive(true);
				m_DisableBtn.SetActive(false);
			}
			else
			{
				StringBuilder stringBuilder2 = MyStrBuilder.Get();
				stringBuilder2.Append("[F93F4C]");
				stringBuilder2.Append(num);
				// Gives the remaining count its own colour tag, closes it with [-] and opens a
				// second tag for the slash and the total.
				stringBuilder2.Append("[-][FBFFFF]/");
				stringBuilder2.Append(dataById.Rounds);
				stringBuilder2.Append("[-]");
				string text2 = stringBuilder2.ToString();
				MyStrBuilder.Recycle(stringBuilder2);
				m_CountLabel.text = text2;
				m_EnableBtn.SetActive(false);
				m_DisableBtn.SetActive(true);
			}
			// Fills at most three reward slots, one per entry in RewardIDList; a slot whose item
			// id has no table row is hidden.
			for (int i = 0; i < dataById.RewardIDList.Count; i++)
			{
				if (i > m_ItemCtrls.Length - 1)
				{
					break;
				}
				Tab_CommonItem dataById2 = DataInstance<Tab_CommonItem>.Instance.GetDataById(dataById.RewardIDList[i]);
				if (dataById2 != null)
				{
					CItem data = new CItem
					{
						ItemId = dataById2.Id
					};
					m_ItemCtrls[i].ChangeItem(data, m_BitNum);
					m_ItemCtrls[i].SetBtnOnClickNoneBtnAndNoneGetPath();
				}
				else
				{
					m_ItemCtrls[i].gameObject.SetActive(false);
				}
			}
		}
		Tab_CopySceneLimit dataById3 = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(50);
		if (dataById3 != null)
		{
			m_LevelLabel.text = dataById3.MinLvl.ToString();
			// Removes every bracketed segment without nested brackets, such as colour tags, from
			// the description text before it is shown.
			Regex regex = new Regex("\\[[^\\[\\]]+\\]", RegexOptions.Multiline);
			m_DescLabel.text = regex.Replace(StrDictionary.GetClientDictionaryString(dataById3.IntroduceId), "");
		}
		m_FirstWinReward = GameManager.gameManager.PlayerDataPool.PvPContestData.FirstWinReward;
		// A reward state of 1 plays the glow effect and a state of 2 shows the finish flag; any
		// other value shows neither.
		if (m_FirstWinReward == 1)
		{
			PlayRewardEffect(0);
		}
		m_FiveBattleReward = GameManager.gameManager.PlayerDataPool.PvPContestData.FiveBattleReward;
		if (m_FiveBattleReward == 1)
		{
			PlayRewardEffect(1);
		}
		m_FirstFinishFlag.SetActive(m_FirstWinReward == 2);
		m_FiveFinishFlag.SetActive(m_FiveBattleReward == 2);
		PlayerData playerDataPool = GameManager.gameManager.PlayerDataPool;
		SMDPvpRankData rankData = playerDataPool.PvPContestData.RankData;
		m_myRoleNameLabel.text = rankData.PlayerName;
		m_myScoreLabel.text = rankData.Score.ToString();
		// The shown total is capped at the activity's Rounds: 3 wins and 9 losses with 10 rounds
		// reads 3/10.
		m_mySuccRateLabel.text = rankData.WinNum + "/" + Math.Min(rankData.WinNum + rankData.LoseNum, dataById.Rounds);
		if (playerDataPool.VipLvl > 0)
		{
			m_myVipLevel.text = "V" + playerDataPool.VipLvl.ToString();
		}
		else
		{
			m_myVipLevel.gameObject.SetActive(false);
		}
		m_myRealmSp.spriteName = UITool.GetTelvarelJieSprite((int)playerDataPool.RealmData.BigLevel);
		// A rank number is shown only when the score is positive and the rank is 50 or better;
		// otherwise a dictionary string is shown. The rank icon is hidden in both cases and is set
		// later by FillLeftScrollView.
		if (rankData.Score > 0 && rankData.Rank <= 50)
		{
			m_myRankLabel.text = rankData.Rank.ToString();
			m_myRankIcon.gameObject.SetActive(false);
		}
		else
		{
			m_myRankIcon.gameObject.SetActive(false);
			m_myRankLabel.text = StrDictionary.GetClientDictionaryString(1667048);
		}
		// Registers the event handlers and the timer, then fills the ranking list from cached data
		// before any server response arrives.
		OnEnable();
		Start();
	}

	/// <summary>
	/// Claim type 0 is the first-win reward and type 1 the five-battle reward; the result comes
	/// back through SetPvpRewardState.
	/// </summary>
	public void OnClickFirstWinRewardBtn()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
		CG_GetPvpReward cG_GetPvpReward = new CG_GetPvpReward();
		cG_GetPvpReward.ClickRewardType = 0;
		NetworkSystem.Instance.SendMessage(cG_GetPvpReward);
	}

	public void OnClickFiveBattleRewardBtn()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
		CG_GetPvpReward cG_GetPvpReward = new CG_GetPvpReward();
		cG_GetPvpReward.ClickRewardType = 1;
		NetworkSystem.Instance.SendMessage(cG_GetPvpReward);
	}

	/// <summary>
	/// Type 0 updates the first-win widgets and type 1 the five-battle widgets; any other type
	/// changes nothing.
	/// </summary>
	public void SetPvpRewardState(int Type, int State)
	{
		if (Type == 0)
		{
			m_FirstWinReward = State;
			if (State == 1)
			{
				m_FirstWinEffect.SetActive(true);
				PlayRewardEffect(Type);
			}
			else
			{
				m_FirstWinEffect.SetActive(false);
			}
			m_FirstFinishFlag.SetActive(State == 2);
		}
		else if (Type == 1)
		{
			m_FiveBattleReward = State;
			if (State == 1)
			{
				m_FiveBattleEffect.SetActive(true);
				PlayRewardEffect(Type);
			}
			else
			{
				m_FiveBattleEffect.SetActive(false);
			}
			m_FiveFinishFlag.SetActive(State == 2);
		}
	}

	/// <summary>
	/// Effects are created under the group name RewardEffectName, which lets OnDisable remove all
	/// of them with one call.
	/// </summary>
	public void PlayRewardEffect(int Type)
	{
		if (Type == 0)
		{
			EffectManager.Instance.CreateEffect("WSUIeffect/" + RewardEffectName, m_FirstWinEffect, 0, RewardEffectName);
		}
		else if (Type == 1)
		{
			EffectManager.Instance.CreateEffect("WSUIeffect/" + RewardEffectName, m_FiveBattleEffect, 0, RewardEffectName);
		}
	}

	/// <summary>
	/// Timer callback, also called directly after a server message so the label is set without
	/// waiting for the next tick.
	/// </summary>
	private void UpdateTime(object o)
	{
		if (!m_isCanCountDown)
		{
			return;
		}
		if (m_seconds <= 0)
		{
			// At zero the panel closes and the entry button flag is cleared, once per panel
			// instance.
			m_leftTimeLabel.text = StrDictionary.GetClientDictionaryString(1667049);
			if (!m_isNotifiedBtnShowFlag)
			{
				m_isNotifiedBtnShowFlag = true;
				UIManager.CloseUI(UIInfo.PvPContestPanel);
				GameManager.gameManager.PlayerDataPool.PvPContestData.IsShowPvpEntryBtn = false;
				MessageTipManager.ShowTips(12019);
			}
		}
		else
		{
			// Formats the time as zero-padded minutes and seconds: 125 seconds gives 02:05. The
			// label colour depends on whether more than 60 seconds are left.
			int num = m_seconds / 60;
			int num2 = m_seconds % 60;
			StringBuilder stringBuilder = MyStrBuilder.Get();
			if (num < 10)
			{
				stringBuilder.Append("0");
			}
			stringBuilder.Append(num);
			stringBuilder.Append(":");
			if (num2 < 10)
			{
				stringBuilder.Append("0");
			}
			stringBuilder.Append(num2);
			string text = stringBuilder.ToString();
			MyStrBuilder.Recycle(stringBuilder);
			m_leftTimeLabel.text = text;
			UIManager.SetLabelColorByEnough(m_leftTimeLabel, m_seconds > 60);
			m_seconds--;
		}
		// While matching, each tick swaps in a new random tip from the dictionary range.
		if (m_isOnMatchingLabel.gameObject.activeSelf)
		{
			int dictID = RandomHelper.Instance.Range(RAND_STR_DICT_ID_STA, RAND_STR_DICT_ID_END);
			m_tipsLabel.text = StrDictionary.GetClientDictionaryString(dictID);
		}
	}

	/// <summary>
	/// Reads the current main player on every access, so it is not kept across scene changes.
	/// </summary>
	private Obj_MainPlayer m_ObjMP => Singleton<ObjManager>.Instance.MainPlayer;

	private void RequestPvpData()
	{
		CG_GetPvpRankData cG_GetPvpRankData = new CG_GetPvpRankData();
		cG_GetPvpRankData.PlayerId = m_ObjMP.GUID;
		NetworkSystem.Instance.SendMessage(cG_GetPvpRankData);
	}

	/// <summary>
	/// Runs the ranking fill with a newly built message; FillLeftScrollView takes the players from
	/// cached TopRankData and uses the message only for its null checks and the player's own row.
	/// </summary>
	private void Start()
	{
		GC_GetPvpRankData_Ret msg = new GC_GetPvpRankData_Ret();
		FillLeftScrollView(msg);
	}

	public void CloseBtnOnClick()
	{
		UIManager.CloseUI(UIInfo.PvPContestPanel);
		GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
	}

	/// <summary>
	/// Sends the cancel with the player's id, name and team id; when in a team, the player is sent
	/// as the leader and every member's guid is added to the list.
	/// </summary>
	private void CancelMatch()
	{
		CG_PvpMatchCancel cG_PvpMatchCancel = new CG_PvpMatchCancel();
		cG_PvpMatchCancel.PvpMatchData = new SMDPvpMatchData();
		cG_PvpMatchCancel.PvpMatchData.PlayerId = m_ObjMP.GUID;
		cG_PvpMatchCancel.PvpMatchData.PlayerName = m_ObjMP.BaseAttr.RoleName;
		cG_PvpMatchCancel.PvpMatchData.TeamId = m_ObjMP.TeamManager.TeamId;
		if (m_ObjMP.TeamManager.TeamId != -1)
		{
			cG_PvpMatchCancel.PvpMatchData.LeaderGuid = m_ObjMP.GUID;
			for (int i = 0; i < m_ObjMP.TeamManager.MemberCount; i++)
			{
				TeamMemberUnit memberByIndex = m_ObjMP.TeamManager.GetMemberByIndex(i);
				cG_PvpMatchCancel.PvpMatchData.PlayerGuidList.Add(memberByIndex.CharGuid);
			}
		}
		NetworkSystem.Instance.SendMessage(cG_PvpMatchCancel);
	}

	/// <summary>
	/// Checks run in this order: no rounds left, already matching (cancel instead), a blocked
	/// scene, then team membership, which opens a confirm box with RequestQuitTeam as its callback.
	/// Only a solo player passing all of these sends a match request.
	/// </summary>
	public void MatchBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		if (m_DisableBtn.activeSelf)
		{
			MessageTipManager.ShowTips(42004);
		}
		else
		{
			if (m_isOnMatchingLabel.gameObject.activeSelf)
			{
				CancelMatch();
				return;
			}
			if (GameManager.gameManager.RunningScene == 53)
			{
				MessageTipManager.ShowTips(24021);
				return;
			}
			Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
			if (mainPlayer != null && mainPlayer.IsInTeam())
			{
				string oKStr = StrDictionary.GetClientDictionaryString(1062);
				MessageBoxLogic.OpenOKCancelBox(oKStr, null, GameManager.gameManager.TeamManager.RequestQuitTeam);
				return;
			}
			CG_PvpMatch message = new CG_PvpMatch();
			NetworkSystem.Instance.SendMessage(message);
		}
	}

	/// <summary>
	/// Matching shows the status and tip labels, swaps the button text and raises the battle info
	/// container by 22 units; leaving matching restores it to the origin.
	/// </summary>
	private void SetMatchState(bool isOnMatching)
	{
		m_isOnMatchingLabel.gameObject.SetActive(isOnMatching);
		m_tipsLabel.gameObject.SetActive(isOnMatching);
		if (!isOnMatching)
		{
			m_btnLabel.text = StrDictionary.GetClientDictionaryString(1667050);
			m_battalInfoContainer.transform.localPosition = new Vector3(0f, 0f, 0f);
		}
		else
		{
			m_btnLabel.text = StrDictionary.GetClientDictionaryString(1667051);
			int dictID = RandomHelper.Instance.Range(RAND_STR_DICT_ID_STA, RAND_STR_DICT_ID_END);
			m_tipsLabel.text = StrDictionary.GetClientDictionaryString(dictID);
			m_battalInfoContainer.transform.localPosition = new Vector3(0f, 22f, 0f);
		}
	}

	/// <summary>
	/// Called on toggle changes, including the first change when the toggle is set up, which is why
	/// the first call restores the saved preference rather than storing the toggle's current value.
	/// </summary>
	public void OnFilterValueChange()
	{
		if (m_isOnStartSet)
		{
			m_isOnStartSet = false;
			m_toggleBtn.value = m_pvpContestData.IsOnlyShowMine;
		}
		else
		{
			m_pvpContestData.IsOnlyShowMine = m_toggleBtn.value;
		}
		FillRightScrollView(m_pvpContestData.IsOnlyShowMine);
	}

	/// <summary>
	/// Records the pvp type; the built items only get ids for the three known types, and any other
	/// type logs an error in development builds or the editor.
	/// </summary>
	private void SetPrizeIcon(EPvpType pvpType)
	{
		CItem cItem = new CItem();
		CItem cItem2 = new CItem();
		m_pvpType = pvpType;
		switch (m_pvpType)
		{
		case EPvpType.EPT_Star:
			cItem.ItemId = 107000071;
			cItem2.ItemId = 107000072;
			break;
		case EPvpType.EPT_Training:
			cItem.ItemId = 107000073;
			cItem2.ItemId = 107000074;
			break;
		case EPvpType.EPT_AllPower:
			cItem.ItemId = 107000075;
			cItem2.ItemId = 107000076;
			break;
		default:
			cItem.ItemId = 0;
			cItem2.ItemId = 0;
			if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
			{
				LogModule.ErrorLog("SetPrizeIcon base id =" + PvPContestData.PVP_ACTIVITY_BASE_ID + " pvpType=" + m_pvpType);
			}
			break;
		}
		m_isSetPrizeIocn = (m_pvpType != EPvpType.EPT_Null);
	}

	/// <summary>
	/// Order matters: m_isCanCountDown and m_allRewardTipsList must be set before
	/// FillRightScrollView, and the reversal changes the message's own list in place.
	/// </summary>
	private void UpdatePanelByRequestMsg(GC_GetPvpRankData_Ret msg)
	{
		m_seconds = msg.Time;
		m_isCanCountDown = true;
		m_allRewardTipsList = msg.PvpWinningStreak;
		m_allRewardTipsList.Reverse();
		m_pvpContestData.IsOnMatching = msg.IsPvpMatch;
		// The server's pvp type is adopted only until a type other than EPT_Null has been
		// recorded.
		if (!m_isSetPrizeIocn)
		{
			m_pvpContestData.PvpType = (EPvpType)msg.PvpType;
			if (m_pvpContestData.PvpType == EPvpType.EPT_Null)
			{
				LogModule.ErrorLog("UpdatePanelByRequestMsg SetPrizeIcon=" + m_pvpContestData.PvpType);
			}
			else if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
			{
				LogModule.DebugLog("UpdatePanelByRequestMsg SetPrizeIcon=" + m_pvpContestData.PvpType);
			}
			SetPrizeIcon(m_pvpContestData.PvpType);
		}
		SetMatchState(m_pvpContestData.IsOnMatching);
		FillLeftScrollView(msg);
		FillLabelTextInfos(msg);
		FillRightScrollView(m_pvpContestData.IsOnlyShowMine);
		// Runs last so the countdown text replaces the placeholder set by FillLabelTextInfos.
		UpdateTime(null);
	}

	private void FillLabelTextInfos(GC_GetPvpRankData_Ret msg)
	{
		m_toggleBtn.value = m_pvpContestData.IsOnlyShowMine;
		m_leftTimeLabel.text = StrDictionary.GetClientDictionaryString(1667052);
		m_successRateLabel.text = msg.PvpRankData.WinNum + "/" + (msg.PvpRankData.LoseNum + msg.PvpRankData.WinNum);
		m_comboSuccessLabel.text = string.Concat(msg.PvpRankData.WinningStreak);
	}

	/// <summary>
	/// Sorts the shared cached TopRankData list in place by ascending Rank, shows the list and
	/// sizes it to the player count.
	/// </summary>
	private void FillLeftScrollView(GC_GetPvpRankData_Ret msg)
	{
		if (msg.PvpTopPlayers == null)
		{
			return;
		}
		m_pvpTopPlayers = GameManager.gameManager.PlayerDataPool.PvPContestData.TopRankData;
		if (m_pvpTopPlayers.Count > 1)
		{
			m_pvpTopPlayers.Sort((SMDPvpTopPlayer x, SMDPvpTopPlayer y) => x.Rank - y.Rank);
		}
		m_rankWrapContent.transform.localPosition = m_leftShowPosit;
		m_rankWrapContentHelper.ResetScroll();
		m_rankWrapContentHelper.Refresh(m_pvpTopPlayers.Count);
		if (msg.PvpRankData != null)
		{
			// A rank past the list length shows the unranked string; ranks 1 to 3 show the
			// matching icon instead of a number, so rank 2 uses paiming_02.
			if (msg.PvpRankData.Rank > m_pvpTopPlayers.Count)
			{
				m_myOrderLabel.text = StrDictionary.GetClientDictionaryString(1667048);
			}
			else if (msg.PvpRankData.Rank <= 3)
			{
				m_myRankIcon.spriteName = m_rankIconName[msg.PvpRankData.Rank - 1];
				m_myRankIcon.gameObject.SetActive(true);
				m_myOrderLabel.gameObject.SetActive(false);
			}
			else
			{
				m_myOrderLabel.text = msg.PvpRankData.Rank.ToString();
				m_myRankIcon.gameObject.SetActive(false);
				m_myOrderLabel.gameObject.SetActive(true);
			}
			m_myVipLevel.text = GameManager.gameManager.PlayerDataPool.VipLvl.ToString();
			m_myRealmSp.spriteName = UITool.GetTelvarelJieSprite((int)GameManager.gameManager.PlayerDataPool.RealmData.BigLevel);
			m_myRoleNameLabel.text = msg.PvpRankData.PlayerName;
			m_mySuccRateLabel.text = msg.PvpRankData.WinNum + "/" + (msg.PvpRankData.WinNum + msg.PvpRankData.LoseNum);
			m_myScoreLabel.text = string.Concat(msg.PvpRankData.Score);
		}
	}

	/// <summary>
	/// Row styling follows the row index, not the player's Rank field, so the top-three backgrounds
	/// rely on the sort in FillLeftScrollView.
	/// </summary>
	private void OnRenderRankWrapContent(GameObject gameObj, int idx)
	{
		Transform transform = gameObj.transform;
		if (!(transform == null) && m_pvpTopPlayers != null && m_pvpTopPlayers.Count > 0)
		{
			PvPRankTableItem pvPRankTableItem = CheckAndAddComp<PvPRankTableItem>(gameObj);
			SMDPvpTopPlayer sMDPvpTopPlayer = m_pvpTopPlayers[idx];
			pvPRankTableItem.OrderNoLabel.text = string.Concat(sMDPvpTopPlayer.Rank);
			pvPRankTableItem.RoleNameLabel.text = sMDPvpTopPlayer.PlayerName;
			pvPRankTableItem.SuccRateLabel.text = sMDPvpTopPlayer.WinNum + "/" + (sMDPvpTopPlayer.LoseNum + sMDPvpTopPlayer.WinNum);
			pvPRankTableItem.ScoreLabel.text = string.Concat(sMDPvpTopPlayer.Score);
			Tab_AdvancedBase dataById = DataInstance<Tab_AdvancedBase>.Instance.GetDataById(sMDPvpTopPlayer.RealmLevel);
			if (dataById != null)
			{
				pvPRankTableItem.RealmSp.spriteName = UITool.GetTelvarelJieSprite(sMDPvpTopPlayer.RealmLevel);
			}
			if (sMDPvpTopPlayer.VipLevel > 0)
			{
				pvPRankTableItem.VipLevel.gameObject.SetActive(true);
				pvPRankTableItem.VipLevel.text = "V" + sMDPvpTopPlayer.VipLevel.ToString();
			}
			else
			{
				pvPRankTableItem.VipLevel.gameObject.SetActive(false);
			}
			if (idx < 3)
			{
				pvPRankTableItem.RankBg.spriteName = m_rankBgName[idx];
				pvPRankTableItem.RankIcon.spriteName = m_rankIconName[idx];
				pvPRankTableItem.RankBg.gameObject.SetActive(true);
				pvPRankTableItem.RankIcon.gameObject.SetActive(true);
				pvPRankTableItem.OrderNoLabel.gameObject.SetActive(false);
				pvPRankTableItem.Bg2.SetActive(false);
				pvPRankTableItem.Bg1.SetActive(false);
			}
			else
			{
				pvPRankTableItem.RankBg.gameObject.SetActive(false);
				pvPRankTableItem.RankIcon.gameObject.SetActive(false);
				pvPRankTableItem.OrderNoLabel.gameObject.SetActive(true);
				// Rows from the fourth on alternate backgrounds: even indexes such as 4 show Bg2,
				// odd indexes such as 5 show Bg1.
				pvPRankTableItem.Bg2.SetActive(idx % 2 == 0);
				pvPRankTableItem.Bg1.SetActive(!pvPRankTableItem.Bg2.activeSelf);
			}
		}
	}

	private void OnRenderRewardTipsWrapContent(GameObject gameObj, int idx)
	{
		Transform transform = gameObj.transform;
		if (!(transform == null) && m_currentRewardTipsList != null && idx >= 0 && idx < m_currentRewardTipsList.Count)
		{
			PvPRewardTipsTableItem pvPRewardTipsTableItem = CheckAndAddComp<PvPRewardTipsTableItem>(gameObj);
			SMDPvpWinningStreak sMDPvpWinningStreak = m_currentRewardTipsList[idx];
			// An entry with WinningStreak -1 is a match result, and its text depends on whether
			// the player's guid is in the win or the lose list. That guid's position picks the
			// match count from the list on the same side, and the Star type uses its own
			// dictionary strings.
			if (sMDPvpWinningStreak.WinningStreak == -1)
			{
				if (sMDPvpWinningStreak.PlayerGuidWin.Contains(m_ObjMP.GUID))
				{
					int index = sMDPvpWinningStreak.PlayerGuidWin.IndexOf(m_ObjMP.GUID);
					if (m_pvpType == EPvpType.EPT_Star)
					{
						pvPRewardTipsTableItem.m_tipsLabel.text = StrDictionary.GetClientDictionaryString(12024, sMDPvpWinningStreak.PlayerNameLose, sMDPvpWinningStreak.PlayerMatchNumWin[index]);
					}
					else
					{
						pvPRewardTipsTableItem.m_tipsLabel.text = StrDictionary.GetClientDictionaryString(12043, sMDPvpWinningStreak.PlayerNameLose, sMDPvpWinningStreak.PlayerMatchNumWin[index]);
					}
				}
				if (sMDPvpWinningStreak.PlayerGuidLose.Contains(m_ObjMP.GUID))
				{
					int index2 = sMDPvpWinningStreak.PlayerGuidLose.IndexOf(m_ObjMP.GUID);
					if (m_pvpType == EPvpType.EPT_Star)
					{
						pvPRewardTipsTableItem.m_tipsLabel.text = StrDictionary.GetClientDictionaryString(12025, sMDPvpWinningStreak.PlayerNameWin, sMDPvpWinningStreak.PlayerMatchNumLose[index2]);
					}
					else
					{
						pvPRewardTipsTableItem.m_tipsLabel.text = StrDictionary.GetClientDictionaryString(12044, sMDPvpWinningStreak.PlayerNameWin, sMDPvpWinningStreak.PlayerMatchNumLose[index2]);
					}
				}
			}
			else if (sMDPvpWinningStreak.PlayerNameLose == null || sMDPvpWinningStreak.PlayerNameLose == "")
			{
				pvPRewardTipsTableItem.m_tipsLabel.text = StrDictionary.GetClientDictionaryString(12000, sMDPvpWinningStreak.PlayerNameWin, sMDPvpWinningStreak.WinningStreak);
			}
			else
			{
				pvPRewardTipsTableItem.m_tipsLabel.text = StrDictionary.GetClientDictionaryString(12001, sMDPvpWinningStreak.PlayerNameWin, sMDPvpWinningStreak.PlayerNameLose, sMDPvpWinningStreak.WinningStreak);
			}
		}
	}

	/// <summary>
	/// Keeps, in their original order, the entries whose winner or loser guid list contains the
	/// main player's guid.
	/// </summary>
	private List<SMDPvpWinningStreak> GetOnlyMe(List<SMDPvpWinningStreak> all)
	{
		List<SMDPvpWinningStreak> list = new List<SMDPvpWinningStreak>();
		int i = 0;
		while (i < all.Count)
		{
			SMDPvpWinningStreak sMDPvpWinningStreak = all[i];
			if (sMDPvpWinningStreak.PlayerGuidWin.Contains(m_ObjMP.GUID) || sMDPvpWinningStreak.PlayerGuidLose.Contains(m_ObjMP.GUID))
			{
				list.Add(sMDPvpWinningStreak);
			}
			i++;
		}
		return list;
	}

	/// <summary>
	/// Does nothing before the first server message; afterwards it shows either every entry or only
	/// the player's own, resets the scroll and moves the list on screen.
	/// </summary>
	private void FillRightScrollView(bool isOnlyShowMe)
	{
		if (m_isCanCountDown)
		{
			if (isOnlyShowMe)
			{
				m_currentRewardTipsList = GetOnlyMe(m_allRewardTipsList);
			}
			else
			{
				m_currentRewardTipsList = m_allRewardTipsList;
			}
			if (m_currentRewardTipsList != null)
			{
				m_rewardTipsWrapContentHelper.ResetScroll();
				m_rewardTipsWrapContentHelper.Refresh(m_currentRewardTipsList.Count);
				m_rewardTipsWrapContent.transform.localPosition = m_rightShowPosit;
			}
		}
	}

	private void ResetMatchBtn()
	{
		m_pvpContestData.IsOnMatching = false;
		SetMatchState(m_pvpContestData.IsOnMatching);
	}

	private void UpdatePvpMoney(int pvpMoney)
	{
		m_scoreLabel.text = string.Concat(pvpMoney);
	}

	/// <summary>
	/// Each registration here is undone in OnDisable with the same event and handler. The timer
	/// starts with no delay, ticks every second and its id is kept for removal.
	/// </summary>
	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent<GC_GetPvpRankData_Ret>(EEventType.Event_UpdatePvpContestPanelByRequestMsg, UpdatePanelByRequestMsg);
		CEventManager.Instance.RegisterEvent(EEventType.Event_PvpResetMatchBtn, ResetMatchBtn);
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdatePvpMoney, UpdatePvpMoney);
		CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_SetPvpMatchBtnState, SetMatchState);
		CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_SetPvpRewardState, SetPvpRewardState);
		m_timerID = CreateAndAddTimer(0f, 1f, -1, false, UpdateTime);
	}

	/// <summary>
	/// Also removes every reward effect created by PlayRewardEffect, through their shared group
	/// name.
	/// </summary>
	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<GC_GetPvpRankData_Ret>(EEventType.Event_UpdatePvpContestPanelByRequestMsg, UpdatePanelByRequestMsg);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_PvpResetMatchBtn, ResetMatchBtn);
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdatePvpMoney, UpdatePvpMoney);
		CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_SetPvpMatchBtnState, SetMatchState);
		CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_SetPvpRewardState, SetPvpRewardState);
		RemoveTimer(m_timerID);
		EffectManager.Instance.RemoveByGroupName(RewardEffectName);
	}
}
