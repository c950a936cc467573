/*
 * Drives the stage panel for the experience instances. On enable, UpdateCopySceneStage fills
 * either the experience panel or a second-phase panel from PlayerDataPool.ExpCSData, depending on
 * the scene id and Stage1Str. UpdateTime runs on each Update, but only while another component has
 * set InLevelSealCopyScene. It writes a countdown into ExpCSTeam, the same label used for the team
 * bonus, so whichever runs last decides its text. Two static helpers read an experience rate from
 * equipment attribute 53.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Games.Item;
using Shark;
using UnityEngine;

public class LevelSealCopySceneStageUILogic : ComponentBase
{
	/// <summary>
	/// Last seconds value drawn, so the label is rebuilt only when the shown second changes.
	/// </summary>
	private int m_lastSecond = -1;

	public UILabel m_Title;

	public UILabel ExpCSStage;

	public UILabel ExpCSKill;

	public UILabel ExpCSExp;

	public UILabel ExpCSTeam;

	public UILabel m_Stage2Top;

	public UILabel m_Stage2Buttom;

	private GameObject m_PanelExp;

	private GameObject m_TuPoStage2;

	private string[] m_StrList;

	/// <summary>
	/// Set externally; OnDisable resets it, so it must be set again after each re-enable.
	/// </summary>
	public bool InLevelSealCopyScene = false;

	public override void Awake()
	{
		// Holds eight consecutive dictionary strings starting at id 2003189; only indexes 1 to 3
		// are read here.
		m_StrList = new string[8];
		for (int i = 0; i < m_StrList.Length; i++)
		{
			m_StrList[i] = StrDictionary.GetClientDictionaryString(2003189 + i);
		}
		m_PanelExp = transform.Find("GameObject").gameObject;
		m_TuPoStage2 = transform.Find("GameObject (1)").gameObject;
		AttributeList attrList = GetAttrList();
		List<UILabel> lstLabel = attrList.m_lstLabel;
		m_Title = lstLabel[0];
		ExpCSStage = lstLabel[1];
		ExpCSKill = lstLabel[2];
		ExpCSExp = lstLabel[3];
		// Label indexes 4 to 6 and 8 are not bound by this class.
		ExpCSTeam = lstLabel[7];
		m_Stage2Top = lstLabel[9];
		m_Stage2Buttom = lstLabel[10];
		CreateUpdateTimer(UpdateTimerType.OneThousand);
	}

	public override void OnEnable()
	{
		UpdateCopySceneStage();
	}

	public override void OnDisable()
	{
		InLevelSealCopyScene = false;
	}

	private void UpdateCopySceneStage()
	{
		UpdateTime();
		ExpCSData expCSData = GameManager.gameManager.PlayerDataPool.ExpCSData;
		// Returns early when there is no exp scene data or its stage time is zero.
		if (expCSData == null || expCSData.StageTime == 0)
		{
			return;
		}
		if (expCSData != null)
		{
			int copySceneId = GameManager.gameManager.PlayerDataPool.CopySceneId;
			if (copySceneId == 702)
			{
				Tab_CopySceneLimit dataById = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(702);
				m_PanelExp.SetActive(true);
				m_TuPoStage2.SetActive(false);
				if (dataById != null)
				{
					m_Title.text = dataById.Name;
					// The total stage count is derived from the scene's LogicTime. Example:
					// LogicTime 600000 with StageTime 120 gives 600000/1000/120 = 5.
					ExpCSStage.text = string.Format(m_StrList[1], expCSData.Stage, dataById.LogicTime / 1000 / expCSData.StageTime);
				}
				ExpCSKill.text = string.Format(m_StrList[2], expCSData.MonsterKillNum);
				ExpCSExp.text = string.Format(m_StrList[3], Utils.GetExpString(expCSData.Exp));
				string empty = string.Empty;
				ExpCSTeam.gameObject.SetActive(true);
				// A nonzero ExpTeam shows a green percentage: ExpTeam 1 gives "200%", and 2 gives
				// "300%". Zero shows the dictionary text instead.
				empty = ((expCSData.ExpTeam != 0) ? ("[34BA45]" + (expCSData.ExpTeam + 1) * 100 + "%") : StrDictionary.GetClientDictionaryString(2003203));
				ExpCSTeam.text = string.Format(StrDictionary.GetClientDictionaryString(2003202), empty);
			}
			else
			{
				Tab_CopySceneLimit dataById2 = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(copySceneId);
				// Other scenes are handled only when their CopySceneType is 9; anything else
				// leaves the panel unchanged.
				if (dataById2 == null || dataById2.CopySceneType != 9)
				{
					return;
				}
				// Stage1Str set to -1 switches to the second panel. That panel's two lines are
				// dictionary ids taken from the data.
				if (expCSData.Stage1Str != -1)
				{
					m_PanelExp.SetActive(true);
					m_TuPoStage2.SetActive(false);
					m_Title.text = dataById2.Name;
					ExpCSStage.text = string.Format(m_StrList[1], expCSData.Stage, 3);
					ExpCSKill.text = string.Format(m_StrList[2], expCSData.MonsterKillNum);
					ExpCSExp.text = string.Format(m_StrList[3], Utils.GetExpString(expCSData.Exp));
				}
				else
				{
					m_PanelExp.SetActive(false);
					m_TuPoStage2.SetActive(true);
					m_Title.text = dataById2.Name;
					m_Stage2Top.text = StrDictionary.GetClientDictionaryString_WithNameSex(expCSData.Stage2TopStr);
					m_Stage2Buttom.text = StrDictionary.GetClientDictionaryString_WithNameSex(expCSData.Stage2ButtomStr);
				}
			}
		}
	}

	public static int GetEquipedShouHuExpRate()
	{
		int rate = 0;
		// Reads the item equipped at component 10; with nothing equipped the rate is 0.
		CItem equipedItemByComponent = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent(10);
		if (equipedItemByComponent != null)
		{
			Tab_EquipAttr dataById = DataInstance<Tab_EquipAttr>.Instance.GetDataById(equipedItemByComponent.ItemId);
			if (dataById != null)
			{
				// The first of attribute slots 0 to 5 whose id is 53 supplies the value, divided
				// by 100 with integer division. Example: 1550 gives 15.
				if (dataById.Attribute0ID == 53)
				{
					rate = dataById.Attribute0Value / 100;
				}
				else if (dataById.Attribute1ID == 53)
				{
					rate = dataById.Attribute1Value / 100;
				}
				else if (dataById.Attribute2ID == 53)
				{
					rate = dataById.Attribute2Value / 100;
				}
				else if (dataById.Attribute3ID == 53)
				{
					rate = dataById.Attribute3Value / 100;
				}
				else if (dataById.Attribute4ID == 53)
				{
					rate = dataById.Attribute4Value / 100;
				}
				else if (dataById.Attribute5ID == 53)
				{
					rate = dataById.Attribute5Value / 100;
				}
			}
		}
		return rate;
	}

	/// <summary>
	/// Same lookup as GetEquipedShouHuExpRate, but for any equipment id rather than the equipped
	/// item.
	/// </summary>
	public static int GetShouHuExpRate(int id)
	{
		int rate = 0;
		Tab_EquipAttr dataById = DataInstance<Tab_EquipAttr>.Instance.GetDataById(id);
		if (dataById != null)
		{
			if (dataById.Attribute0ID == 53)
			{
				rate = dataById.Attribute0Value / 100;
			}
			else if (dataById.Attribute1ID == 53)
			{
				rate = dataById.Attribute1Value / 100;
			}
			else if (dataById.Attribute2ID == 53)
			{
				rate = dataById.Attribute2Value / 100;
			}
			else if (dataById.Attribute3ID == 53)
			{
				rate = dataById.Attribute3Value / 100;
			}
			else if (dataById.Attribute4ID == 53)
			{
				rate = dataById.Attribute4Value / 100;
			}
			else if (dataById.Attribute5ID == 53)
			{
				rate = dataById.Attribute5Value / 100;
			}
		}
		return rate;
	}

	public override void Update()
	{
		UpdateTime();
	}

	private void UpdateTime()
	{
		if (!InLevelSealCopyScene)
		{
			return;
		}
		// While the tower countdown panel is open, a fixed string replaces the timer.
		if (UIManager.GetUIByUIInfo(UIInfo.TowerCountDownEnterPanel) != null)
		{
			ExpCSTeam.text = StrDictionary.GetClientDictionaryString(16541);
			return;
		}
		long curCopySceneEndTime = GameManager.gameManager.PlayerDataPool.CurCopySceneEndTime;
		if (curCopySceneEndTime <= 0)
		{
			return;
		}
		// CurCopySceneEndTime holds DateTime ticks.
		DateTime dateTime = new DateTime(curCopySceneEndTime);
		DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
		if (!(curDateTime >= dateTime))
		{
			// Seven minutes are subtracted from the time left, and the result is clamped to zero.
			// Example: 9:30 left displays "02:30".
			TimeSpan timeSpan = dateTime - curDateTime - new TimeSpan(0, 7, 0);
			if (timeSpan < TimeSpan.Zero)
			{
				timeSpan = TimeSpan.Zero;
			}
			if (m_lastSecond != timeSpan.Seconds)
			{
				StringBuilder stringBuilder = MyStrBuilder.Get();
				if (timeSpan.Minutes < 10)
				{
					stringBuilder.Append("0");
				}
				stringBuilder.Append(timeSpan.Minutes);
				stringBuilder.Append(":");
				if (timeSpan.Seconds < 10)
				{
					stringBuilder.Append("0");
				}
				stringBuilder.Append(timeSpan.Seconds);
				string text = stringBuilder.ToString();
				MyStrBuilder.Recycle(stringBuilder);
				ExpCSTeam.text = StrDictionary.GetClientDictionaryString(16517, text);
				m_lastSecond = timeSpan.Seconds;
			}
		}
	}
}
