/*
 * Drives a HUD experience bar that shows either the character's level progress or the YuanShen
 * progress. YuanShen is shown when the player preference asks for it and the YuanShen level is
 * above zero. Awake binds the widgets, registers two event handlers, snapshots the live values and
 * draws the bar once. An update-label event makes MoveExpLabel pick a fill speed and set
 * m_IsMoving. Each Update call then advances the snapshot toward the live data, wrapping through
 * level-ups, until the two match. A change-bar event swaps sprite and thumb and jumps straight to
 * the live values.
 */
using System.Text;
using Shark;
using UnityEngine;

public class PlayerExpLogic : ComponentBase
{
    UISprite m_ExpBar;
    UISprite m_ExpBg;
    UILabel m_ExpLabel;
    UIProgressBar m_ExpProgress;
    float m_Speed;
	GameObject m_ExpEffect;
	public GameObject m_YuanShenEffect;

	/// <summary>
	/// The displayed level and experience, which lag behind the live role data while animating and
	/// equal it once the bar stops.
	/// </summary>
	long m_OldExp;
	long m_OldMaxExp;
	int m_OldLevel;
	bool m_IsMoving;
	/// <summary>
	/// Experience added per half second: each frame adds m_RealSpeed * deltaTime * 2.
	/// </summary>
	float m_RealSpeed;
	StringBuilder m_updateStringBuilder;

	/// <summary>
	/// YuanShen counterparts of the displayed values above.
	/// </summary>
	long m_YuanShenOldExp;
	long m_YuanShenMaxExp;
	int m_YuanShenOldLevel;

	public override void Awake()
	{
		m_Speed = 0f;
        m_updateStringBuilder = new StringBuilder();
		// Widgets are taken by list position: sprites 0 and 1, label 0, game object 0 for the
		// progress bar and 1 for the effect.
		AttributeList tr_AttrList = GetAttrList();
		m_ExpBar = tr_AttrList.m_lstSprite[0];
		m_ExpBg = tr_AttrList.m_lstSprite[1];
		m_ExpLabel = tr_AttrList.m_lstLabel[0];
		m_ExpProgress = tr_AttrList.m_lstGameObj[0].GetComponent<UIProgressBar>();
		m_ExpEffect = tr_AttrList.m_lstGameObj[1];
		// Both effect fields get the same game object, so either mode uses one thumb effect.
		m_YuanShenEffect = tr_AttrList.m_lstGameObj[1];
		OnEnable();

        // Start runs here so the snapshot and speed exist before ChangeExpBar draws.
        Start();
        CreateUpdateTimer(UpdateTimerType.FRAME);

		ChangeExpBar();
    }
	
    void Start()
	{
		m_OldExp = GameManager.gameManager.PlayerDataPool.AttrData.CurExp;
		m_OldMaxExp = GameManager.gameManager.PlayerDataPool.AttrData.MaxExp;
		m_OldLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;

		// Level rows are keyed 10000 + level, so level 35 reads row 10035. Returning early skips
		// the YuanShen snapshot, the speed setup and the scaling, leaving m_Speed at 0.
		Tab_LevelExp CurLvExp = DataInstance<Tab_LevelExp>.Instance.GetDataById(10000 + m_OldLevel);
		if (CurLvExp == null)
		{
			LogModule.ErrorLog("Table LevelExp is null !");
			return;
		}
		// The table value replaces the AttrData.MaxExp read above.
		m_OldMaxExp = CurLvExp.Exp;

		//元神经验显示
		m_YuanShenOldExp = GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenExp;
		m_YuanShenOldLevel = GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel;
		Tab_YuanShenBase YuanShenLvExp = DataInstance<Tab_YuanShenBase>.Instance.GetDataById(m_YuanShenOldLevel);
        // With no row for the current level, the previous maximum is kept.
        if(YuanShenLvExp != null) { m_YuanShenMaxExp = YuanShenLvExp.Exp; }

		m_IsMoving = false;
		// Base speed, also the floor MoveExpLabel applies.
		m_Speed = 270.5f;
		m_RealSpeed = m_Speed;
		UpdateExpBar();

		// Integer division: 2340/1080 gives 2 and widens the bar, while 1920/1080 gives 1 and
		// keeps normal scale.
		if(Screen.width/Screen.height == 2)
        {
			transform.localScale = new Vector3(1.125f,1.0f,1.0f);
        }
		else
        {
			transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		}
    }

	public override void Update()
	{
		// Only MoveExpLabel starts motion, and the mode is re-checked every frame.
		if (m_IsMoving)
		{
            if(PlayerPreferenceData.IsShowYuanShenExp == true&& 
			GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel > 0)
            {
				UpdateYuanShenExpBar();
			}
            else
            {
				UpdateExpBar();
            }
		}
	}

	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateExpLabel, MoveExpLabel);
		CEventManager.Instance.RegisterEvent(EEventType.Event_ChangeExpBar, ChangeExpBar);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateExpLabel, MoveExpLabel);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChangeExpBar, ChangeExpBar);
	}

	public override void OnDestroy()
	{
		OnDisable();
	}

	void ChangeExpBar()
    {
		if (PlayerPreferenceData.IsShowYuanShenExp == true &&
		GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel > 0)
        {
			m_ExpBar.spriteName = "2_hud1_ExpPic4";
			m_ExpProgress.thumb = m_YuanShenEffect.transform;
			m_YuanShenOldExp = GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenExp;
			m_YuanShenOldLevel = GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel;
			Tab_YuanShenBase YuanShenLvExp = DataInstance<Tab_YuanShenBase>.Instance.GetDataById(m_YuanShenOldLevel);
            // Without a row, the sprite and thumb are already switched but the bar is not redrawn.
            if (YuanShenLvExp == null) { return; }
			m_YuanShenMaxExp = YuanShenLvExp.Exp;
			UpdateYuanShenExpBar();
		}
        else
        {
			m_ExpBar.spriteName = "2_hud1_ExpPic3";
			m_ExpProgress.thumb = m_ExpEffect.transform;
			m_OldExp = GameManager.gameManager.PlayerDataPool.AttrData.CurExp;
			// Unlike Start, the maximum here comes from AttrData.MaxExp, not the level table.
			m_OldMaxExp = GameManager.gameManager.PlayerDataPool.AttrData.MaxExp;
			m_OldLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
			UpdateExpBar();
		}
	}

	void MoveExpLabel()
	{
		if (PlayerPreferenceData.IsShowYuanShenExp == true &&
			GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel > 0)
        {
			YuanShenData YuanShen = GameManager.gameManager.PlayerDataPool.YuanShenData;
			Tab_YuanShenBase CurLvExp = DataInstance<Tab_YuanShenBase>.Instance.GetDataById(YuanShen.YuanShenLevel);
			// A missing row or a negative Exp is treated as the top level: a full bar and no
			// animation.
			if (CurLvExp == null || CurLvExp.Exp < 0)
			{
				m_ExpProgress.Set(1f);
				m_IsMoving = false;
			}
			else
			{
				// Only an increase or a level-up animates. Otherwise the motion stops and the bar
				// is left as it is.
				if (m_YuanShenOldLevel < YuanShen.YuanShenLevel || m_YuanShenOldExp < YuanShen.YuanShenExp)
				{
					m_IsMoving = true;
				}
				else
				{
					m_IsMoving = false;
					return;
				}

				m_YuanShenEffect.SetActive(false);
				m_YuanShenEffect.SetActive(true);

				long TotalExp = 0;
				// Sums the full maxima of every level passed. From level 5 at 800 to level 6 at
				// 300, with level 5 worth 1000, the total is 1000 + 300 - 800 = 500.
				for (int i = m_YuanShenOldLevel; i < YuanShen.YuanShenLevel; i++)
				{
					Tab_YuanShenBase LevelInfo = DataInstance<Tab_YuanShenBase>.Instance.GetDataById(i);
					if (LevelInfo == null)
						continue;
					TotalExp += LevelInfo.Exp;
				}
				TotalExp = TotalExp + YuanShen.YuanShenExp - m_YuanShenOldExp;

				// Setting speed to the total gain makes the fill last about half a second. Gains
				// under 270.5 use the floor and finish sooner.
				m_RealSpeed = TotalExp;
				if (m_RealSpeed < m_Speed)
				{
					m_RealSpeed = m_Speed;
				}
			}
		}
        else
        {
			// This branch restarts the effect before the table check and animates even with no
			// gain.
			m_ExpEffect.SetActive(false);
			m_ExpEffect.SetActive(true);

			RoleAttrData RoleAttr = GameManager.gameManager.PlayerDataPool.AttrData;
			Tab_LevelExp CurLvExp = DataInstance<Tab_LevelExp>.Instance.GetDataById(10000 + RoleAttr.Level);
			if (CurLvExp == null || CurLvExp.Exp < 0)
			{
				m_ExpProgress.Set(1f);
				UIManager.SetLabel(m_ExpLabel, "100.0%");
				m_IsMoving = false;
			}
			else
			{
				m_IsMoving = true;
				long TotalExp = 0;
				for (int i = m_OldLevel; i < RoleAttr.Level; i++)
				{

					Tab_LevelExp LevelInfo = DataInstance<Tab_LevelExp>.Instance.GetDataById(10000 + i);
					if (LevelInfo == null)
					{
						LogModule.ErrorLog("Table LevelExp is null, OldLevel = " + m_OldLevel + ", data.Level = " + RoleAttr.Level + ", id = " + (10000 + i - 1));
						continue;
					}
					TotalExp += LevelInfo.Exp;
				}
				// Same sum as the YuanShen branch, using 10000-offset ids.
				TotalExp = TotalExp + RoleAttr.CurExp - m_OldExp;

				m_RealSpeed = TotalExp;
				if (m_RealSpeed < m_Speed)
				{
					m_RealSpeed = m_Speed;
				}
			}
		}
	}

	/// <summary>
	/// Steps the displayed values one frame toward the live role data, redraws the bar and label,
	/// and stops the motion on an exact match.
	/// </summary>
	void UpdateExpBar()
	{
		RoleAttrData RoleAttr = GameManager.gameManager.PlayerDataPool.AttrData;
		m_OldExp += (long)(m_RealSpeed * Time.deltaTime * 2.0f);
		if (m_OldLevel < RoleAttr.Level)
		{
			if (m_OldExp > m_OldMaxExp)
			{
				// Overshoot past the maximum is dropped on level-up, so the fill only approximates
				// the real gain.
				m_OldExp = 0;
				m_OldLevel += 1;

				Tab_LevelExp newExp = DataInstance<Tab_LevelExp>.Instance.GetDataById(10000 + m_OldLevel);
				// With no row, the previous maximum is kept.
				if (newExp != null)
				{
					m_OldMaxExp = newExp.Exp;
				}
			}
		}
		else
		{
			// Also pulls a displayed level above the live one back down. The clamp below
			// guarantees the exact-match stop at the end is reached.
			m_OldLevel = RoleAttr.Level;
			if (m_OldExp > RoleAttr.CurExp)
			{
				m_OldExp = RoleAttr.CurExp;
			}
		}

		float Percent = (float)m_OldExp / (float)m_OldMaxExp;
		if (Percent > 1.0f)
		{
			Percent = 1.0f;
		}
		else if (Percent < 0f)
		{
			Percent = 0f;
		}
		// For Percent 0.4567, Int is 45 and Dec is 4567 - 4500 = 67, giving "45.67%".
		int Int = (int)(Percent * 100);
		int Dec = (int)(Percent * 10000) - Int * 100;
		m_ExpProgress.Set(Percent);

		m_updateStringBuilder.Clear();
		m_updateStringBuilder.Append(Int);
		m_updateStringBuilder.Append(".");
        // Pads one-digit decimals, so Dec 5 prints "45.05%".
        if (Dec < 10)
        {
			m_updateStringBuilder.Append("0");
		}
		m_updateStringBuilder.Append(Dec);
		m_updateStringBuilder.Append("%");
		UIManager.SetLabel(m_ExpLabel, m_updateStringBuilder.ToString());

		if (m_OldLevel == RoleAttr.Level && m_OldExp == RoleAttr.CurExp)
		{
			m_IsMoving = false;
			m_RealSpeed = m_Speed;

			// A negative Exp marks the top level, which always shows as full.
			Tab_LevelExp CurLvExp = DataInstance<Tab_LevelExp>.Instance.GetDataById(10000 + RoleAttr.Level);
			if (CurLvExp != null && CurLvExp.Exp < 0)
			{
				m_ExpProgress.Set(1f);
				UIManager.SetLabel(m_ExpLabel, "100.0%");
			}
			m_ExpEffect.SetActive(false);
			m_ExpEffect.SetActive(true);
		}
	}

	/// <summary>
	/// YuanShen version of UpdateExpBar. It reads table ids without the 10000 offset and pads the
	/// decimals with the "00" format.
	/// </summary>
	void UpdateYuanShenExpBar()
	{
		YuanShenData YuanShen = GameManager.gameManager.PlayerDataPool.YuanShenData;
		m_YuanShenOldExp += (long)(m_RealSpeed * Time.deltaTime * 2.0f);
		if (m_YuanShenOldLevel < YuanShen.YuanShenLevel)
		{
			if (m_YuanShenOldExp > m_YuanShenMaxExp)
			{
				m_YuanShenOldExp = 0;
				m_YuanShenOldLevel += 1;

				Tab_YuanShenBase newExp = 
				DataInstance<Tab_YuanShenBase>.Instance.GetDataById(m_YuanShenOldLevel);
				if (newExp != null)
				{
					m_YuanShenMaxExp = newExp.Exp;
				}
			}
		}
		else
		{
			m_YuanShenOldLevel = YuanShen.YuanShenLevel;
			if (m_YuanShenOldExp > YuanShen.YuanShenExp)
			{
				m_YuanShenOldExp = YuanShen.YuanShenExp;
			}
		}

		float Percent = (float)m_YuanShenOldExp / (float)m_YuanShenMaxExp;
		if (Percent > 1.0f)
		{
			Percent = 1.0f;
		}
		else if (Percent < 0f)
		{
			Percent = 0f;
		}
		int Int = (int)(Percent * 100);
		int Dec = (int)(Percent * 10000) - Int * 100;
		m_ExpProgress.Set(Percent);
		UIManager.SetLabel(m_ExpLabel, Int + "." + Dec.ToString("00") + "%");

		if (m_YuanShenOldLevel == YuanShen.YuanShenLevel && m_YuanShenOldExp == YuanShen.YuanShenExp)
		{
			m_IsMoving = false;
			m_RealSpeed = m_Speed;

			Tab_YuanShenBase CurLvExp = DataInstance<Tab_YuanShenBase>.Instance.GetDataById(m_YuanShenOldLevel);
			if (CurLvExp.Exp < 0)
			{
				m_ExpProgress.Set(1f);
				UIManager.SetLabel(m_ExpLabel, "100.0%");
			}

			m_YuanShenEffect.SetActive(false);
			m_YuanShenEffect.SetActive(true);
		}
	}
}
