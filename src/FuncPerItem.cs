/*
 * Fills one row of a function-preview list from a Tab_FunctionPrepare record. InitItem first binds
 * the widgets, then sets the titles, icon, status label, unlock-requirement text and progress
 * slider. Comparing the record ID with curId decides the state: lower IDs are reached, the equal
 * ID is current and shows the effect, and higher IDs are locked and restyled by SetUnlock.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shark;


class FuncPerItem : ComponentBase
{
	private UISlider slider;
	private GameObject m_LockIconObj;
	private GameObject m_ingLabelObj;
	private GameObject m_effect;
	private UILabel m_ingLabel;
	private UISprite m_bgIcon;
	private GrayUISprite m_chapterIcon;
	private UILabel m_Title;
	private UILabel m_TitleName;
	private UILabel m_LimitTips;

	/// <summary>
	/// Relies on the AttributeList order: m_lstGameObj needs at least six entries and m_lstLabel
	/// three. InitItem calls this on every fill, so the widgets are rebound each time.
	/// </summary>
	private void InitInspector()
	{
		AttributeList scripy = transform.GetComponent<AttributeList>();
		List<GameObject> vObj = scripy.m_lstGameObj;

		slider = vObj[0].GetComponent<UISlider>();

		m_LockIconObj = vObj[1];
		m_ingLabelObj = vObj[2];
		m_ingLabel = vObj[2].GetComponent<UILabel>();
		m_bgIcon = vObj[3].GetComponent<UISprite>();
		m_chapterIcon = vObj[4].GetComponent<GrayUISprite>();

		m_effect = vObj[5];

		List<UILabel> vLabel = scripy.m_lstLabel;
		m_Title = vLabel[0];
		m_TitleName = vLabel[1];
		m_LimitTips = vLabel[2];
	}

	/// <summary>
	/// 初始化章节提示标题
	/// </summary>
	public void InitItem(Tab_FunctionPrepare vData, int curId)
	{
		InitInspector();

		m_Title.text = vData.ChapterName;
		m_TitleName.text = vData.FunctionName;
		m_chapterIcon.spriteName = vData.FuncIcon;
		m_chapterIcon.MakePixelPerfect();

		// The current item gets one dictionary string and earlier items another; the next line
		// hides this label for later items.
		m_ingLabel.text = vData.ID == curId ? StrDictionary.GetClientDictionaryString(60000027) : StrDictionary.GetClientDictionaryString(60000052);
		m_ingLabelObj.SetActive(vData.ID <= curId);
		m_LockIconObj.SetActive(vData.ID > curId);


		string vFunLimit = string.Empty;
		string vLv = Utils.GetLvlString(vData.FuncClass, true);
		// A MissionID other than -1 means a mission-based requirement. A missing mission row
		// yields the literal text "-1", and UnlockType 1 only selects which format combines the
		// level and the mission name.
		if (vData.MissionID != -1)
		{
			Tab_MissionDictionary table_mission = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(vData.MissionID);
			if (null == table_mission)
			{
				vFunLimit = "-1";
			}
			else
			{
				if (vData.UnlockType == 1)
				{
					vFunLimit = StrDictionary.GetClientDictionaryString(1662306, vLv, table_mission.MissionName);
				}
				else
				{
					vFunLimit = StrDictionary.GetClientDictionaryString(1662308, vLv, table_mission.MissionName);
				}
			}
		}
		else
		{
			if (vData.UnlockType == 3)
			{
				// Keeps the tens of MenPai and adds FuncClass, so MenPai 23 with FuncClass 2 looks
				// up job row 22; if that row is absent the tip stays empty.
				int Job = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 * 10 + vData.FuncClass;
				Tab_ChangeJobBase tab_ChangeJob = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(Job);
				if (null != tab_ChangeJob) vFunLimit = StrDictionary.GetClientDictionaryString(14620, tab_ChangeJob.AdvancedName);
			}
			else
			{
				vFunLimit = vLv + StrDictionary.GetClientDictionaryString(1662021);
			}
		}

		
		m_LimitTips.text = vFunLimit;

		float curProgress = 0f;
		float playerLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
		// Float division, so level 30 against FuncClass 40 gives 0.75; FuncClass 0 gives infinity,
		// which is clamped to 1 below, or NaN at level 0.
		if (vData.UnlockType == (int)TableName.eFuncPer_Level)
			curProgress = playerLevel / vData.FuncClass;

		if (vData.UnlockType == (int)TableName.eFuncPer_Mission)
		{
			List<Tab_MissionBase> missionBaseList = DataInstance<Tab_MissionBase>.Instance.ListData;
			// IndexOf returns -1 for a missing row, so the +1 turns an unknown mission into 0;
			// positions 4 and 9 give 5/10 = 0.5, and an unknown target counts as complete.
			float curIndex = missionBaseList.IndexOf(DataInstance<Tab_MissionBase>.Instance.GetDataById(GameManager.gameManager.MissionManager.CurMainMissionId)) + 1;
			float targerIndex = missionBaseList.IndexOf(DataInstance<Tab_MissionBase>.Instance.GetDataById(vData.MissionID)) + 1;
			if (targerIndex != 0) curProgress = curIndex / targerIndex;
			else curProgress = 1;
		}

		// Any other UnlockType leaves progress at 0; NaN and values above 1 are clamped so the
		// slider stays within 0 to 1.
		if (float.IsNaN(curProgress)) curProgress = 0;
		if (curProgress > 1) curProgress = 1;
		slider.value = curProgress;
		if (vData.ID > curId)
		{
			SetUnlock();
		}
		m_effect.SetActive(vData.ID == curId);

	}

	private void SetUnlock()
	{
		m_bgIcon.spriteName = "bg_Locked";
		m_chapterIcon.SetGray();
		m_Title.color = Utils.GetColorByString("dce4ec");
		m_TitleName.gradientTop = Utils.GetColorByString("e3e3e3");
		m_TitleName.gradientBottom = Utils.GetColorByString("8c8c8c");
		m_ingLabel.color = Utils.GetColorByString("818181");
	}
}
