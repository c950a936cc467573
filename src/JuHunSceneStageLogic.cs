/*
 * Fills the stage panel for a soul-gathering instance from PlayerDataPool.JuHunCSData: scene name,
 * experience, monster count, stage out of 6, and a description line. OnEnable refreshes it each
 * time the panel is shown, and Awake calls OnEnable by hand after binding the labels.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;

public class JuHunSceneStageLogic : ComponentBase
{
	public UILabel m_ExpNum;

	public UILabel m_MonNum;

	public UILabel m_Stage;

	public UILabel m_DicInfo;

	public UILabel m_CsInfo;

	public const int n_TotalStage = 6;

	public override void Awake()
	{
		AttributeList attrList = GetAttrList();
		List<UILabel> lstLabel = attrList.m_lstLabel;
		m_ExpNum = lstLabel[0];
		m_MonNum = lstLabel[1];
		m_Stage = lstLabel[2];
		m_DicInfo = lstLabel[3];
		m_CsInfo = lstLabel[4];
		OnEnable();
	}

	public override void OnEnable()
	{
		InitName();
	}

	public void InitName()
	{
		PlayerData playerDataPool = GameManager.gameManager.PlayerDataPool;
		Tab_CopySceneLimit dataById = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(playerDataPool.CopySceneId);
		if (dataById != null)
		{
			m_CsInfo.text = dataById.Name;
		}
		m_ExpNum.text = "[34BA45]" + Utils.GetExpString(playerDataPool.JuHunCSData.Exp);
		m_MonNum.text = playerDataPool.JuHunCSData.MonNum.ToString();
		// Outside battle the count is always shown as a red 0; in battle it is the green MonNum.
		// The bracketed hex values are NGUI color tags.
		if (!playerDataPool.JuHunCSData.IsBattle)
		{
			m_MonNum.text = "[F93F4C]0";
		}
		else
		{
			m_MonNum.text = "[34BA45]" + playerDataPool.JuHunCSData.MonNum;
		}
		// Stages up to 6 show green "(n/6)"; anything above 6 shows red "(6/6)".
		if (playerDataPool.JuHunCSData.Stage <= 6)
		{
			string text = " [34BA45](" + playerDataPool.JuHunCSData.Stage + "/6)[-] ";
			m_Stage.text = StrDictionary.GetClientDictionaryString(2003167, text);
		}
		if (playerDataPool.JuHunCSData.Stage > 6)
		{
			string text2 = " [F93F4C](6/6)[-] ";
			m_Stage.text = StrDictionary.GetClientDictionaryString(2003167, text2);
		}
		m_DicInfo.text = StrDictionary.GetClientDictionaryString_WithNameSex(86002);
	}
}
