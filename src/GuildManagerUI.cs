/*
 * Runs the guild management window with two tabs: an upgrade tab for capital, upkeep, dividend and
 * level costs, and a formation tab for formation level, experience and research time.
 * OnClickUpgradePanel and OnClickFormationPanel switch tabs and fill their labels once, and
 * Update, on a timer created in Awake, rereads CurGuild and rewrites both tabs. Research is shown
 * as running while FormationResearchTime lies in the future. Once that time has passed, Update
 * shows the experience the research adds and then resets the stored time through GuildManager. The
 * upgrade button sends its request only after a confirm box, while the formation button only shows
 * tips.
 */
using System;
using System.Text;
using Shark;
using UnityEngine;

public class GuildManagerUI : ComponentBase
{
	/// <summary>
	/// The window always reopens on the upgrade tab, and the formation-upgrade event is registered
	/// each time it is enabled.
	/// </summary>
	public override void OnEnable()
	{
		this.OnClickUpgradePanel();
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpgradeGuildFormation, new Action(this.ShowUpgradeGuildFormation));
	}

	public override void OnDisable()
	{
		// A new delegate for the same instance and method is used to unregister the one added in
		// OnEnable.
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpgradeGuildFormation, new Action(this.ShowUpgradeGuildFormation));
	}

	public override void OnDestroy()
	{
		// Reuses OnDisable so the event registration is removed on destroy even when the window
		// was not disabled first.
		this.OnDisable();
	}

	/// <summary>
	/// Refreshes both tabs every tick from CurGuild. On the upgrade tab it writes the same
	/// prefixed texts that OnClickUpgradePanel sets.
	/// </summary>
	public override void Update()
	{
		this.m_GuildLevel = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.GuildLevel;
		this.m_Capital = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.Capital;
		this.m_Dividend = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.Dividend;
		Tab_GuildBase guildBase = DataInstance<Tab_GuildBase>.Instance.GetDataById(this.m_GuildLevel);
		if (guildBase != null) {
			this.CapitalLabel.text = this.m_Capital.ToString();
			this.MaintenanceLabel.text = string.Concat(new object[]
			{
				StrDictionary.GetClientDictionaryString(1663120, new object[0]),
				guildBase.UpKeepMoney,
				StrDictionary.GetClientDictionaryString(1663121, new object[0]),
				StrDictionary.GetClientDictionaryString(1663122, new object[0])
			});
			// The upkeep line always shows UpKeepMoney. Only when capital is strictly above
			// HighUpKeepLimit does the trailing dictionary text change.
			if (this.m_Capital > guildBase.HighUpKeepLimit) {
				this.MaintenanceLabel.text = string.Concat(new object[]
				{
					StrDictionary.GetClientDictionaryString(1663120, new object[0]),
					guildBase.UpKeepMoney,
					StrDictionary.GetClientDictionaryString(1663121, new object[0]),
					StrDictionary.GetClientDictionaryString(1663124, new object[0])
				});
			}
			this.DividendLabel.text = StrDictionary.GetClientDictionaryString(1663125, new object[0]) + this.m_Dividend;
			this.LevelLabel.text = StrDictionary.GetClientDictionaryString(1663126, new object[0]) + " " + this.FormatRatio(this.m_GuildLevel, 10);
			this.UpgradeCostLabel.text = StrDictionary.GetClientDictionaryString(1663127, new object[0]) + " " + guildBase.CostMoney.ToString();
			this.UpgradeNeedLabel.text = StrDictionary.GetClientDictionaryString(1663128, new object[0]) + " " + guildBase.NeedMoney.ToString();
		}
		this.m_FormationLevel = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.FormationLevel;
		this.m_Time = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.FormationResearchTime;
		this.m_Exp = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.FormationExp;
		this.FormationOwnLabel.text = this.m_Capital.ToString();
		// FormationResearchTime is read as DateTime ticks, and a value of 0 or less means no
		// research is running.
		if (this.m_Time > 0L) {
			DateTime finishTime = new DateTime(this.m_Time);
			DateTime now = ServerTimeHelper.GetCurDateTime();
			if (finishTime <= now) {
				this.SetResearchState(true);
				Tab_GuildFormationLevel curLevel = DataInstance<Tab_GuildFormationLevel>.Instance.GetDataById(this.m_FormationLevel);
				if (curLevel != null) {
					// A finished research adds UpgradeExp on top of the stored exp. For example,
					// exp 80 + UpgradeExp 20 with LevelExp 100 gives 100, which leads to the
					// next-level display. Exp 50 gives 70/100 instead. Only an exact match takes
					// the level-up branch.
					int newExp = this.m_Exp + curLevel.UpgradeExp;
					if (newExp == curLevel.LevelExp) {
						Tab_GuildFormationLevel nextLevel = DataInstance<Tab_GuildFormationLevel>.Instance.GetDataById(this.m_FormationLevel + 1);
						// With a next level, the tab shows level+1 at 0 exp with that level's cost
						// and time. Without one, it shows a full bar, zero cost and hint 1663118.
						if (nextLevel != null) {
							this.SetCountBar(this.GuildExp, 0, curLevel.LevelExp);
							this.FormationLevel.text = StrDictionary.GetClientDictionaryString(1663117, new object[0]) + (this.m_FormationLevel + 1).ToString();
							this.FormationExpLabel.text = "0/" + nextLevel.LevelExp;
							this.FormationCostLabel.text = nextLevel.CostMoney.ToString();
							this.InitFormationHint(new TimeSpan((long)(nextLevel.UpgradeTime * 10000000)));
						} else {
							this.SetCountBar(this.GuildExp, curLevel.LevelExp, curLevel.LevelExp);
							this.FormationExpLabel.text = this.FormatRatio(curLevel.LevelExp, curLevel.LevelExp);
							this.FormationCostLabel.text = "0";
							this.FormationHint.text = StrDictionary.GetClientDictionaryString(1663118, new object[0]);
						}
					} else {
						// A sum above LevelExp also lands here; SetCountBar clamps the bar to
						// full, but the label shows the raw ratio.
						this.SetCountBar(this.GuildExp, newExp, curLevel.LevelExp);
						this.FormationExpLabel.text = this.FormatRatio(newExp, curLevel.LevelExp);
					}
				}
				// Resetting the stored time moves the following ticks onto the idle branch, which
				// shows exp from CurGuild.
				GameManager.gameManager.GuildManager.SetGuildFormationResearchTime(-1L);
			} else {
				this.SetResearchState(false);
				// Counts down against server time; the span is above zero here because finishTime
				// > now.
				this.InitFormationHint(finishTime - now);
			}
		} else {
			this.SetResearchState(true);
			Tab_GuildFormationLevel levelData = DataInstance<Tab_GuildFormationLevel>.Instance.GetDataById(this.m_FormationLevel);
			if (levelData != null) {
				this.SetCountBar(this.GuildExp, this.m_Exp, levelData.LevelExp);
				this.FormationLevel.text = StrDictionary.GetClientDictionaryString(1663117, new object[0]) + this.m_FormationLevel.ToString();
				this.FormationExpLabel.text = this.FormatRatio(this.m_Exp, levelData.LevelExp);
				this.FormationCostLabel.text = levelData.CostMoney.ToString();
				// UpgradeTime is treated as seconds and turned into TimeSpan ticks at 10,000,000
				// per second, so 90 becomes 1 min 30 s.
				this.InitFormationHint(new TimeSpan((long)(levelData.UpgradeTime * 10000000)));
			}
		}
	}

	/// <summary>
	/// true shows the research button's active look (text 1663116, dark text, sprite _1), and false
	/// shows the in-progress look (1663119, lighter text, sprite _0).
	/// </summary>
	private void SetResearchState(bool ready)
	{
		if (ready) {
			this.FormationResearchLabel.text = StrDictionary.GetClientDictionaryString(1663116, new object[0]);
			this.FormationResearchLabel.color = Utils.GetColorByString("1C2832", false, 1);
			this.FormationResearchSprite.spriteName = "1_public_btne_1";
		} else {
			this.FormationResearchLabel.text = StrDictionary.GetClientDictionaryString(1663119, new object[0]);
			this.FormationResearchLabel.color = Utils.GetColorByString("43596B", false, 1);
			this.FormationResearchSprite.spriteName = "1_public_btne_0";
		}
	}

	/// <summary>
	/// Builds "current/max" with a pooled StringBuilder and returns it to the pool after ToString,
	/// so (3, 10) gives "3/10".
	/// </summary>
	private string FormatRatio(int current, int max)
	{
		StringBuilder builder = MyStrBuilder.Get();
		builder.Append(current);
		builder.Append("/");
		builder.Append(max);
		string text = builder.ToString();
		MyStrBuilder.Recycle(builder);
		return text;
	}

	/// <summary>
	/// Path lookups and AttributeList indices 0 to 21 must match the prefab. Every field that
	/// OnEnable and Update read is set before OnEnable is called here.
	/// </summary>
	public override void Awake()
	{
		this.GuildUpgradeBtn = base.transform.Find("Btns/GuildUpgradeBtn").gameObject;
		this.GuildFormationBtn = base.transform.Find("Btns/GuildFormationBtn").gameObject;
		this.UpgradeBtnSprite = base.transform.Find("Btns/GuildUpgradeBtn/UpgradeBtnSprite").gameObject;
		this.FormationBtnSprite = base.transform.Find("Btns/GuildFormationBtn/FormationBtnSprite").gameObject;
		this.GuildFormation = base.transform.Find("Page/GuildFormation").gameObject;
		this.GuildUpgrade = base.transform.Find("Page/GuildUpgrade").gameObject;
		AttributeList component = base.transform.GetComponent<AttributeList>();
		this.UpgradeBtnLabel = component.m_lstGameObj[0].GetComponent<UILabel>();
		this.FormationBtnLabel = component.m_lstGameObj[1].GetComponent<UILabel>();
		this.FormationTitle = component.m_lstGameObj[2].GetComponent<UILabel>();
		this.FormationDesc = component.m_lstGameObj[3].GetComponent<UILabel>();
		this.FormationLevel = component.m_lstGameObj[4].GetComponent<UILabel>();
		this.FormationHint = component.m_lstGameObj[5].GetComponent<UILabel>();
		this.FormationExpLabel = component.m_lstGameObj[6].GetComponent<UILabel>();
		this.FormationExpSprite = component.m_lstGameObj[7].GetComponent<UISprite>();
		this.FormationResearchLabel = component.m_lstGameObj[8].GetComponent<UILabel>();
		this.FormationResearchSprite = component.m_lstGameObj[9].GetComponent<UISprite>();
		this.FormationOwnLabel = component.m_lstGameObj[10].GetComponent<UILabel>();
		this.FormationCostLabel = component.m_lstGameObj[11].GetComponent<UILabel>();
		this.CapitalLabel = component.m_lstGameObj[12].GetComponent<UILabel>();
		this.MaintenanceLabel = component.m_lstGameObj[13].GetComponent<UILabel>();
		this.DividendLabel = component.m_lstGameObj[14].GetComponent<UILabel>();
		this.LevelLabel = component.m_lstGameObj[15].GetComponent<UILabel>();
		this.UpgradeCostLabel = component.m_lstGameObj[16].GetComponent<UILabel>();
		this.UpgradeNeedLabel = component.m_lstGameObj[17].GetComponent<UILabel>();
		this.UpgradeLabel = component.m_lstGameObj[18].GetComponent<UILabel>();
		this.UpgradeSprite = component.m_lstGameObj[19].GetComponent<UISprite>();
		this.CloseBtn = component.m_lstGameObj[20].GetComponent<UISprite>();
		this.GuildExp = component.m_lstGameObj[21].GetComponent<UISlider>();
		// Called directly so the upgrade tab is filled and the event registered as soon as the
		// lookups above exist.
		this.OnEnable();
		// Starts the update timer; Update then keeps both tabs in step with CurGuild.
		this.CreateUpdateTimer(UpdateTimerType.OneThousand);
	}

	/// <summary>
	/// Highlights the upgrade tab button, dims the formation one, and fills the upgrade labels once
	/// from CurGuild and the Tab_GuildBase row for the guild level. If the row is missing, the
	/// labels keep their old text.
	/// </summary>
	public void OnClickUpgradePanel()
	{
		this.GuildUpgrade.SetActive(true);
		this.UpgradeBtnSprite.SetActive(true);
		this.UpgradeBtnLabel.color = Utils.GetColorByString("1C2832", false, 1);
		this.GuildFormation.SetActive(false);
		this.FormationBtnSprite.SetActive(false);
		this.FormationBtnLabel.color = Utils.GetColorByString("43596B", false, 1);
		this.m_GuildLevel = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.GuildLevel;
		this.m_Capital = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.Capital;
		this.m_Dividend = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.Dividend;
		Tab_GuildBase dataById = DataInstance<Tab_GuildBase>.Instance.GetDataById(this.m_GuildLevel);
		if (dataById != null) {
			this.CapitalLabel.text = this.m_Capital.ToString();
			this.MaintenanceLabel.text = string.Concat(new object[]
			{
				StrDictionary.GetClientDictionaryString(1663120, new object[0]),
				dataById.UpKeepMoney,
				StrDictionary.GetClientDictionaryString(1663121, new object[0]),
				StrDictionary.GetClientDictionaryString(1663122, new object[0])
			});
			if (this.m_Capital > dataById.HighUpKeepLimit) {
				this.MaintenanceLabel.text = string.Concat(new object[]
				{
					StrDictionary.GetClientDictionaryString(1663120, new object[0]),
					dataById.UpKeepMoney,
					StrDictionary.GetClientDictionaryString(1663121, new object[0]),
					StrDictionary.GetClientDictionaryString(1663124, new object[0])
				});
			}
			this.DividendLabel.text = StrDictionary.GetClientDictionaryString(1663125, new object[0]) + this.m_Dividend;
			// Produces the same text as FormatRatio(level, 10) in Update, for example "… 3/10".
			this.LevelLabel.text = string.Concat(new object[]
			{
				StrDictionary.GetClientDictionaryString(1663126, new object[0]),
				" ",
				this.m_GuildLevel,
				"/",
				10
			});
			this.UpgradeCostLabel.text = StrDictionary.GetClientDictionaryString(1663127, new object[0]) + " " + dataById.CostMoney.ToString();
			this.UpgradeNeedLabel.text = StrDictionary.GetClientDictionaryString(1663128, new object[0]) + " " + dataById.NeedMoney.ToString();
		}
	}

	/// <summary>
	/// Mirror of OnClickUpgradePanel for the formation tab. It reads formation level, exp, research
	/// time and capital, and fills the labels from the Tab_GuildFormationLevel row, leaving them
	/// unchanged if the row is missing.
	/// </summary>
	public void OnClickFormationPanel()
	{
		this.GuildUpgrade.SetActive(false);
		this.UpgradeBtnSprite.SetActive(false);
		this.UpgradeBtnLabel.color = Utils.GetColorByString("43596B", false, 1);
		this.GuildFormation.SetActive(true);
		this.FormationBtnSprite.SetActive(true);
		this.FormationBtnLabel.color = Utils.GetColorByString("1C2832", false, 1);
		this.m_FormationLevel = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.FormationLevel;
		this.m_Exp = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.FormationExp;
		this.m_Time = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.FormationResearchTime;
		this.FormationDesc.text = StrDictionary.GetClientDictionaryString(3513, new object[0]);
		this.m_Capital = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.Capital;
		this.FormationOwnLabel.text = this.m_Capital.ToString();
		Tab_GuildFormationLevel dataById = DataInstance<Tab_GuildFormationLevel>.Instance.GetDataById(this.m_FormationLevel);
		if (dataById != null) {
			this.FormationLevel.text = StrDictionary.GetClientDictionaryString(1663117, new object[0]) + this.m_FormationLevel;
			this.FormationExpLabel.text = string.Concat(new object[]
			{
				this.m_Exp,
				"/",
				dataById.LevelExp
			});
			this.FormationCostLabel.text = dataById.CostMoney.ToString();
			// With research running, the hint shows the time left; otherwise it shows the full
			// research length of the current level.
			if (this.m_Time > 0L) {
				TimeSpan timespan = new DateTime(this.m_Time) - DateTime.Now;
				this.InitFormationHint(timespan);
			} else {
				TimeSpan timespan2 = new TimeSpan((long)(dataById.UpgradeTime * 10000000));
				this.InitFormationHint(timespan2);
			}
		}
	}

	/// <summary>
	/// Picks the largest unit the span reaches and prints every smaller unit after it. For example,
	/// 3725 s is 62 minutes but under 24 hours, so it shows 1 h 2 min 5 s. Any span under a minute,
	/// including a negative one, uses the seconds-only form.
	/// </summary>
	public void InitFormationHint(TimeSpan timespan)
	{
		if (timespan.TotalSeconds < 60.0) {
			this.FormationHint.text = StrDictionary.GetClientDictionaryString(1663129, new object[0]) + timespan.Seconds + StrDictionary.GetClientDictionaryString(1663130, new object[0]);
		} else if (timespan.TotalMinutes < 60.0) {
			this.FormationHint.text = string.Concat(new object[]
			{
				StrDictionary.GetClientDictionaryString(1663129, new object[0]),
				timespan.Minutes,
				StrDictionary.GetClientDictionaryString(1663131, new object[0]),
				timespan.Seconds,
				StrDictionary.GetClientDictionaryString(1663130, new object[0])
			});
		} else if (timespan.TotalHours < 24.0) {
			this.FormationHint.text = string.Concat(new object[]
			{
				StrDictionary.GetClientDictionaryString(1663129, new object[0]),
				timespan.Hours,
				StrDictionary.GetClientDictionaryString(1663132, new object[0]),
				timespan.Minutes,
				StrDictionary.GetClientDictionaryString(1663131, new object[0]),
				timespan.Seconds,
				StrDictionary.GetClientDictionaryString(1663130, new object[0])
			});
		} else {
			this.FormationHint.text = string.Concat(new object[]
			{
				StrDictionary.GetClientDictionaryString(1663129, new object[0]),
				timespan.Days,
				StrDictionary.GetClientDictionaryString(1663133, new object[0]),
				timespan.Hours,
				StrDictionary.GetClientDictionaryString(1663132, new object[0]),
				timespan.Minutes,
				StrDictionary.GetClientDictionaryString(1663131, new object[0]),
				timespan.Seconds,
				StrDictionary.GetClientDictionaryString(1663130, new object[0])
			});
		}
	}

	public void ShowUpgradeGuild()
	{
	}

	/// <summary>
	/// Registered in OnEnable as the handler for Event_UpgradeGuildFormation.
	/// </summary>
	public void ShowUpgradeGuildFormation()
	{
	}

	/// <summary>
	/// Runs as the OK callback of the confirm box, sending CG_UpgradeGuild for the current guild;
	/// cancelling sends nothing.
	/// </summary>
	public void EnsureGuildUpgrade()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1f);
		CG_UpgradeGuild cg_UpgradeGuild = new CG_UpgradeGuild();
		cg_UpgradeGuild.GuildId = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.GuildGuidId;
		NetworkSystem.Instance.SendMessage(cg_UpgradeGuild);
	}

	public void OnClickGuildUpgradeBtn()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1f);
		MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(1663097, new object[0]), null, new MessageBoxLogic.OnOKClick(this.EnsureGuildUpgrade), null, NGUIText.Alignment.Left, -1, -1, null, null, null, false);
	}

	/// <summary>
	/// Checks run in this order, each showing its own tip and stopping: capital below CostMoney,
	/// research already running, formation level 5, and a guild position value above 2. Passing all
	/// of them shows tip 1663138; nothing is sent from here.
	/// </summary>
	public void OnClickGuildFormationBtn()
	{
		this.m_FormationLevel = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.FormationLevel;
		this.m_Exp = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.FormationExp;
		this.m_Time = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.FormationResearchTime;
		Tab_GuildFormationLevel dataById = DataInstance<Tab_GuildFormationLevel>.Instance.GetDataById(this.m_FormationLevel);
		if (dataById != null) {
			if (dataById.CostMoney > GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.Capital) {
				MessageTipManager.ShowTips(1663134, new object[0]);
				return;
			}
			if (this.m_Time > 0L) {
				MessageTipManager.ShowTips(1663135, new object[0]);
				return;
			}
			if (this.m_FormationLevel == 5) {
				MessageTipManager.ShowTips(1663136, new object[0]);
				return;
			}
			if (GameManager.gameManager.GuildManager.GetPositionInGuild(Singleton<ObjManager>.Instance.MainPlayer.GUID) > 2L) {
				MessageTipManager.ShowTips(1663137, new object[0]);
				return;
			}
			MessageTipManager.ShowTips(1663138, new object[0]);
		}
	}

	public void OnClickCloseBtn()
	{
		UIManager.CloseUI(UIInfo.GuildManager, true, false, null, new object[0]);
	}

	/// <summary>
	/// Clamps curValue to [0, maxValue] before dividing, so 150 of 100 gives 1.0 and -5 gives 0.
	/// With maxValue 0, curValue becomes 0 and 0/0 is NaN, which is turned into 0.
	/// </summary>
	private void SetCountBar(UISlider bar, int curValue, int maxValue)
	{
		if (curValue < 0) {
			curValue = 0;
		}
		if (curValue > maxValue) {
			curValue = maxValue;
		}
		float value = (float)curValue / (float)maxValue;
		if (float.IsNaN(value)) {
			value = 0f;
		}
		bar.value = value;
	}

	public GameObject GuildUpgradeBtn;

	public GameObject GuildFormationBtn;

	public UILabel UpgradeBtnLabel;

	public GameObject UpgradeBtnSprite;

	public UILabel FormationBtnLabel;

	public GameObject FormationBtnSprite;

	public GameObject GuildFormation;

	public UISprite FormationBG;

	public UILabel FormationTitle;

	public UILabel FormationDesc;

	public UILabel FormationLevel;

	public UILabel FormationHint;

	public UILabel FormationExpLabel;

	public UISprite FormationExpSprite;

	public UILabel FormationResearchLabel;

	public UISprite FormationResearchSprite;

	public UISprite FormationOwnSprite;

	public UILabel FormationOwnLabel;

	public UISprite FormationCostSprite;

	public UILabel FormationCostLabel;

	public GameObject GuildUpgrade;

	public UILabel CapitalLabel;

	public UILabel MaintenanceLabel;

	public UILabel DividendLabel;

	public UILabel LevelLabel;

	public UISprite UpgradeCostSprite;

	public UILabel UpgradeCostLabel;

	public UISprite UpgradeNeedSprite;

	public UILabel UpgradeNeedLabel;

	public UILabel UpgradeLabel;

	public UISprite UpgradeSprite;

	public UISprite CloseBtn;

	public UISlider GuildExp;

	private int m_GuildLevel;

	private int m_Capital;

	private int m_Dividend;

	private int m_FormationLevel;

	private int m_Exp;

	/// <summary>
	/// Research finish time in DateTime ticks; 0 or less means no research is running.
	/// </summary>
	private long m_Time;
}
