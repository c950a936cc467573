/*
 * Runs a festival boss-activity panel. Awake binds widgets from an AttributeList by index, sets
 * the activity icon and description, fills the reward grid, loads the monster schedule and creates
 * an update timer of type OneThousand. Each Update runs CountDown, which refreshes the time-left
 * label and then calls InitMonsterCD. InitMonsterCD shows the go-to-map button while any scene
 * boss is alive, and otherwise a countdown to the next scheduled spawn. The schedule list is
 * loaded only in InitReward, which Awake runs after InitIconAndDic, so the first InitMonsterCD
 * call sees it null and writes no countdown text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Games.Item;
using Shark;
using UnityEngine;

public class FestivalMonster : ComponentBase
{
	private UIGrid m_RewardGrid;

	private GameObject m_RewardObj;

	private GameObject GoToMapBtn;

	private UILabel m_Dic;

	private UILabel m_DayInfo;

	private UILabel m_TimeLable;

	private UILabel MonsterCD;

	private UISprite m_Icon;

	private UISprite m_DicInfo;

	/// <summary>
	/// Returns true when bit Index of mission data 655 is clear. For example, data 5 (binary 101)
	/// gives true for Index 1 and false for Index 0 or 2. C# masks an int shift count to five bits,
	/// so Index 32 tests the same bit as Index 0.
	/// </summary>
	public bool GetTreasureRecord(int Index)
	{
		int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)655);
		return (missionDataById & 1 << Index) == 0;
	}

	public override void Update()
	{
		this.CountDown();
	}

	/// <summary>
	/// Start time is read but only End and the server's current time decide the label.
	/// </summary>
	public void CountDown()
	{
		DateTime festivalMonsterEnd = GameManager.gameManager.ServerCfg.FestivalMonsterEnd;
		DateTime festivalMonsterStart = GameManager.gameManager.ServerCfg.FestivalMonsterStart;
		DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
		if (curDateTime < festivalMonsterEnd)
		{
			TimeSpan timeSpan = festivalMonsterEnd - curDateTime;
			// The label is rebuilt only when the seconds component changes, so calls within the
			// same second skip the string work; nTime1 starts at -1, so the first call always
			// writes.
			if (this.nTime1 != timeSpan.Seconds)
			{
				this.nTime1 = timeSpan.Seconds;
				StringBuilder s = MyStrBuilder.Get();
				// Shows the two largest units when days or hours are nonzero: 2 d 5 h 30 m gives
				// days and hours, and 0 d 3 h 10 m gives hours and minutes. Under an hour, only
				// minutes are shown, so seconds never appear even though the check runs per
				// second.
				if (timeSpan.Days != 0)
				{
					s.Append(timeSpan.Days);
					s.Append(Utils.Day);
					s.Append(timeSpan.Hours);
					s.Append(Utils.Hour);
				}
				else if (timeSpan.Hours != 0)
				{
					s.Append(timeSpan.Hours);
					s.Append(Utils.Hour);
					s.Append(timeSpan.Minutes);
					s.Append(Utils.Minute);
				}
				else
				{
					s.Append(timeSpan.Minutes);
					s.Append(Utils.Minute);
				}
				string text = s.ToString();
				// The pooled builder is returned only after ToString has copied its contents.
				MyStrBuilder.Recycle(s);
				this.m_TimeLable.text = text;
			}
		}
		else
		{
			// Once the end time is reached, this fixed string is written on every call and nTime1
			// is left unchanged.
			this.m_TimeLable.text = StrDictionary.GetClientDictionaryString(1671001, new object[0]);
		}
		// Runs whether or not the activity has ended, so the boss widgets keep refreshing after
		// the end time.
		this.InitMonsterCD();
	}

	/// <summary>
	/// Fields are bound by list position, so reordering the prefab's AttributeList changes which
	/// widget each field gets. The lists need at least 3 game objects, 2 sprites, 4 labels and 1
	/// button, or indexing throws.
	/// </summary>
	private void InitInspector()
	{
		AttributeList component = base.transform.GetComponent<AttributeList>();
		List<GameObject> lstGameObj = component.m_lstGameObj;
		this.m_RewardGrid = lstGameObj[0].GetComponent<UIGrid>();
		this.m_RewardObj = lstGameObj[1];
		this.GoToMapBtn = lstGameObj[2];
		List<UISprite> lstSprite = component.m_lstSprite;
		this.m_Icon = lstSprite[0];
		this.m_DicInfo = lstSprite[1];
		List<UILabel> lstLabel = component.m_lstLabel;
		this.m_Dic = lstLabel[0];
		this.m_DayInfo = lstLabel[1];
		this.m_TimeLable = lstLabel[2];
		this.MonsterCD = lstLabel[3];
		List<UIButton> lstUIButton = component.m_lstUIButton;
		lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickEchange)));
	}

	private void InitIconAndDic()
	{
		ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
		// Looks up the display row keyed by the server's current boss activity id; a missing row
		// hides both sprites.
		Tab_SYHFestivalDic dataById = DataInstance<Tab_SYHFestivalDic>.Instance.GetDataById(serverCfg.ActivityIdBoss);
		if (dataById == null)
		{
			this.m_Icon.gameObject.SetActive(false);
			this.m_DicInfo.gameObject.SetActive(false);
		}
		else
		{
			if (dataById.ActivityIcon != null)
			{
				this.m_Icon.spriteName = dataById.ActivityIcon;
				this.m_Icon.gameObject.SetActive(true);
				// The icon is shown for any non-null name, even an empty one, but the effect is
				// attached only when the name is nonempty and not the literal "Nil".
				if (!string.IsNullOrEmpty(dataById.ActivityIcon) && !dataById.ActivityIcon.Equals("Nil"))
				{
					EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_JCHD_01", this.m_Icon.gameObject, 0, "ActivityIconEffect", -1, null, false);
				}
			}
			else
			{
				this.m_Icon.gameObject.SetActive(false);
			}
			if (dataById.ActivityDic != null)
			{
				this.m_DicInfo.spriteName = dataById.ActivityDic;
				this.m_DicInfo.gameObject.SetActive(true);
			}
			else
			{
				this.m_DicInfo.gameObject.SetActive(false);
			}
		}
		this.InitMonsterCD();
	}

	public void InitMonsterCD()
	{
		DateTime festivalMonsterEnd = GameManager.gameManager.ServerCfg.FestivalMonsterEnd;
		DateTime festivalMonsterStart = GameManager.gameManager.ServerCfg.FestivalMonsterStart;
		DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
		List<SMDSceneBossInfo> sceneBoss = GameManager.gameManager.PlayerDataPool.GetSceneBoss();
		// With no boss info, the countdown label is shown and the button hidden. Each toggle runs
		// only if its target widget is not already active, so repeated calls leave a settled state
		// alone.
		if (sceneBoss == null || sceneBoss.Count <= 0)
		{
			if (!this.MonsterCD.gameObject.activeSelf)
			{
				this.GoToMapBtn.SetActive(false);
				this.MonsterCD.gameObject.SetActive(true);
			}
		}
		else
		{
			bool flag = false;
			// The flag becomes true if any entry has BossNum above zero; the loop visits every
			// entry without breaking.
			for (int i = 0; i < sceneBoss.Count; i++)
			{
				if (sceneBoss[i].BossNum > 0)
				{
					flag = true;
				}
			}
			if (flag)
			{
				if (!this.GoToMapBtn.activeSelf)
				{
					this.GoToMapBtn.SetActive(true);
					this.MonsterCD.gameObject.SetActive(false);
				}
			}
			else if (!this.MonsterCD.gameObject.activeSelf)
			{
				this.GoToMapBtn.SetActive(false);
				this.MonsterCD.gameObject.SetActive(true);
			}
		}
		// Countdown text is computed only while the label is active and after InitReward has
		// loaded the schedule.
		if (this.MonsterCD.gameObject.activeSelf)
		{
			if (this.m_MonsterList != null)
			{
				Tab_SYHFestivalMonster tab_SYHFestivalMonster = null;
				// Offsets are minutes after FestivalMonsterStart, and the first entry in table
				// order that is still in the future is picked; it is the nearest spawn only if
				// ListData is ordered by ActivityTime. For example, with start 10:00, offsets 60
				// and 120, and now 11:30, the 120 entry (12:00) is chosen, leaving 30 m 0 s.
				for (int i = 0; i < this.m_MonsterList.Count; i++)
				{
					DateTime t = festivalMonsterStart.AddMinutes(this.m_MonsterList[i].ActivityTime);
					if (t > curDateTime)
					{
						tab_SYHFestivalMonster = this.m_MonsterList[i];
						break;
					}
				}
				if (tab_SYHFestivalMonster == null)
				{
					// No spawn remains later than now.
					this.MonsterCD.text = StrDictionary.GetClientDictionaryString(1671021, new object[0]);
				}
				else
				{
					DateTime t2 = festivalMonsterStart.AddMinutes(tab_SYHFestivalMonster.ActivityTime);
					TimeSpan timeSpan = t2 - curDateTime;
					// The hour component picks the format: 1 h 5 m 3 s gives prefix, 1, Hour, 5,
					// Minute, 3, Second, and 25 m 10 s drops the hour part.
					if (timeSpan.Hours != 0)
					{
						string clientDictionaryString = StrDictionary.GetClientDictionaryString(1671022, new object[0]);
						this.MonsterCD.text = string.Concat(new object[]
						{
							clientDictionaryString,
							timeSpan.Hours,
							Utils.Hour,
							timeSpan.Minutes,
							Utils.Minute,
							timeSpan.Seconds,
							Utils.Second
						});
					}
					else
					{
						string clientDictionaryString = StrDictionary.GetClientDictionaryString(1671022, new object[0]);
						this.MonsterCD.text = string.Concat(new object[]
						{
							clientDictionaryString,
							timeSpan.Minutes,
							Utils.Minute,
							timeSpan.Seconds,
							Utils.Second
						});
					}
				}
			}
		}
	}

	public void OnClickEchange()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		// The mini-map opens only when no loading UI exists; the callback handed to ShowUI fires
		// the open-mini-map event.
		if (UIManager.GetUIByUIInfo(UIInfo.UILoadingInfo) == null)
		{
			UIManager.ShowUI(UIInfo.MiniMapPanel, (bool bSync, object[] vParam) => CEventManager.Instance.FireEvent(EEventType.Event_OnOpenMiniMap, null), new object[0]);
		}
	}

	public void SetLingQu()
	{
	}

	public override void Awake()
	{
		// m_BitNum must be set before InitReward, which passes it to every reward item.
		// InitInspector must run first because the other steps use the bound widgets.
		this.m_BitNum = Utils.GetBitNumOfItemShowTypeList(9002);
		this.InitInspector();
		this.InitIconAndDic();
		this.InitReward();
		base.OnEnable();
		base.CreateUpdateTimer(UpdateTimerType.OneThousand);
	}

	public void InitReward()
	{
		this.m_MonsterList = this.GetAwardList();
		Tab_SYHXianYuShengHuiBase dataById = DataInstance<Tab_SYHXianYuShengHuiBase>.Instance.GetDataById(6);
		if (dataById != null)
		{
			this.m_Dic.text = StrDictionary.GetClientDictionaryString(dataById.DicId, new object[0]);
			// The shown range ends one day before FestivalMonsterEnd. For example, start 3/1 and
			// end 3/8 pass 3, 1, 3, 7 as the format arguments.
			DateTime dateTime = GameManager.gameManager.ServerCfg.FestivalMonsterEnd.AddDays(-1.0);
			DateTime festivalMonsterStart = GameManager.gameManager.ServerCfg.FestivalMonsterStart;
			this.m_DayInfo.text = StrDictionary.GetClientDictionaryString(170041, new object[]
			{
				festivalMonsterStart.Month,
				festivalMonsterStart.Day,
				dateTime.Month,
				dateTime.Day
			});
			int startId = dataById.StartId;
			Tab_SYHXianYuShengHuiAward dataById2 = DataInstance<Tab_SYHXianYuShengHuiAward>.Instance.GetDataById(startId);
			if (dataById2 != null)
			{
				// Each positive item id adds a clone of m_RewardObj under the grid, and ids of
				// zero or less are skipped. Children are never cleared, so each call appends
				// another set; the grid is repositioned after every entry.
				for (int i = 0; i < dataById2.ShowItemList.Count; i++)
				{
					if (dataById2.ShowItemList[i] > 0)
					{
						GameObject gameObject = NGUITools.AddChild(this.m_RewardGrid.gameObject, this.m_RewardObj, false);
						UIItemCtrl uIItemCtrl = this.CheckAndAddComp<UIItemCtrl>(gameObject, true, null);
						CItem item = new CItem
						{
							ItemShowGetPath = false,
							ItemId = dataById2.ShowItemList[i]
						};
						uIItemCtrl.ChangeItem(item, this.m_BitNum);
						uIItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
					}
					this.m_RewardGrid.Reposition();
				}
			}
		}
	}

	/// <summary>
	/// Builds a new list holding the same table rows, so the component owns the list while the rows
	/// stay shared.
	/// </summary>
	private List<Tab_SYHFestivalMonster> GetAwardList()
	{
		List<Tab_SYHFestivalMonster> list = new List<Tab_SYHFestivalMonster>();
		List<Tab_SYHFestivalMonster> listdata = DataInstance<Tab_SYHFestivalMonster>.Instance.ListData;
		for (int i = 0; i < listdata.Count; i++)
		{
			Tab_SYHFestivalMonster tab_SYHFestivalMonster = listdata[i];
			list.Add(tab_SYHFestivalMonster);
		}
		return list;
	}

	private int Index = -1;

	public Tab_SYHXianYuShengHuiAward vInfo = null;

	/// <summary>
	/// Item display flags for show type 9002, passed to every reward ChangeItem.
	/// </summary>
	private int m_BitNum = 0;

	/// <summary>
	/// Null until InitReward runs; InitMonsterCD skips the countdown text while it is null.
	/// </summary>
	private List<Tab_SYHFestivalMonster> m_MonsterList = null;

	/// <summary>
	/// Last seconds value written by CountDown; -1 forces the first write.
	/// </summary>
	private int nTime1 = -1;
}
