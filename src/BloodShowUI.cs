/*
 * Shows the player's own model and a countdown after a blood event. The window then closes itself
 * after ten seconds, or sooner if the button is pressed. `OnEnable` closes open tips, builds the
 * model view, starts the countdown and stops auto-search. Closing, by the button or by the
 * countdown, starts path search for mission 61 if the player has it, then opens the skill UI and
 * fires `Event_InitGetSkill` with function row 60.
 */
using System.Collections;
using System.Collections.Generic;
using Games.FakeObject;
using Shark;
using UnityEngine;

public class BloodShowUI : ComponentBase
{
	FakeObject m_BigIcon;
	UITexture texFakeObj;
	GameObject effectPoint;
	UILabel timeLabel;

	UILabel desLabel;
	UIButton m_btnClose;
	public override void Awake()
	{
		texFakeObj = transform.Find("ModelPanel/FakeObject").GetComponent<UITexture>();
		effectPoint = transform.Find("btn/EffectPoint").gameObject;
		timeLabel = transform.Find("btn/Label").GetComponent<UILabel>();
		desLabel = transform.Find("ModelPanel/Right/Label").GetComponent<UILabel>();
		m_btnClose = transform.Find("btn").GetComponent<UIButton>();
		m_btnClose.onClick.Add(new EventDelegate(OnClickClose));
		// `OnEnable` is called from here after the references are bound, because `Init` writes to
		// `desLabel` and `texFakeObj`.
		OnEnable();
	}
	public override void OnEnable()
	{
		UIManager.CloseAllTipUI();
		Init();
		GameManager.gameManager.AutoSearch.Stop();
	}

	public override void OnDisable()
	{
		if (m_BigIcon != null)
			m_BigIcon.HideFakeObj(true);
	}

	public void Init()
	{
		// One `FakeObject` is kept across enables. `OnDisable` hides it instead of dropping it.
		if (m_BigIcon == null)
		{
			m_BigIcon = new FakeObject();
		}

		desLabel.text = StrDictionary.GetClientDictionaryString(14523);
		// The model ID is `MenPai / 10 + 599999` in integer arithmetic, so a `MenPai` of 20 gives
		// 600001.
		m_BigIcon.initFakeObject((GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10) + 599999, GameManager.gameManager.ActiveScene.FakeObjTrans, Games.GlobeDefine.GameDefine_Globe.EFakeObjType.MainPlayer);
		m_BigIcon.HideWeapons();
		// The UI texture shows whatever the scene's fake-object camera renders into its target
		// texture.
		texFakeObj.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
		texFakeObj.gameObject.SetActive(true);

		AddAndProcessCoroutine(AutoClickAfterWait(10));

	}

	IEnumerator AutoClickAfterWait(int WaitTime)
	{
		// The label first shows the full wait and then counts down once per second, so with 10 it
		// goes 10, 9, … 0 before the close runs.
		timeLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(11173, WaitTime);
		int LeftTime = WaitTime;
		for (int i = 0; i < WaitTime; i++)
		{
			yield return new WaitForSeconds(1);
			LeftTime--;
			timeLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(11173, LeftTime);
		}
		OnClickClose();
	}

	private void OnClickClose()
	{
		UIManager.CloseUI(UIInfo.BloodShowUI);
		MissionUnit vMission = GameManager.gameManager.MissionManager.GetMissionUnit(61);
		if (vMission != null)
		{
			GameManager.gameManager.MissionManager.OnMissionPathSearch(vMission);
		}

		Tab_FunctionBase vData = DataInstance<Tab_FunctionBase>.Instance.GetDataById(60);
		if (vData != null)
		{
			// The event fires from the show callback, so it fires only after the skill UI has been
			// shown.
			UIManager.ShowUI(UIInfo.SkillUI, (bool bSync, object[] vParam) => { CEventManager.Instance.FireEvent(EEventType.Event_InitGetSkill, vData, 0); });
		}
	}
}
