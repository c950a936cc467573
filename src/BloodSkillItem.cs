/*
 * Shows one skill icon with a lock overlay and effect children, bound through the inspector's
 * `AttributeList`. `InitSkillItem` fills it from the passive skill table with a chosen lock state.
 * `InitBloodSkill` fills it from `Tab_SkillEx` unlocked, and its `MixId` defaults to -1. `m_MixId`
 * then decides which tip a click opens: -1 gives a normal skill tip, and any other value gives the
 * blood skill tip with that mix ID.
 */
using System.Collections;
using System.Collections.Generic;
using Games.Blood;
using Shark;
using UnityEngine;

public class BloodSkillItem : ComponentBase
{
	UISprite m_Icon;
	GameObject m_Lock;

	int m_SkillId;
	int m_MixId;

	GameObject m_ActEff;
	GameObject m_ReEff;

	void InitInspector()
	{
		AttributeList attrList = GetAttrList();
		List<GameObject> m_lstGameObj = attrList.m_lstGameObj;

		m_Lock = m_lstGameObj[0];
		m_ActEff = m_lstGameObj[1];
		m_ReEff = m_lstGameObj[2];

		List<UISprite> m_lstSprite = attrList.m_lstSprite;
		m_Icon = m_lstSprite[0];

		// The button passes its own object to the handler, which uses that object's position to
		// place the tip.
		m_lstGameObj[3].GetComponent<UIButton>().onClick.Add(new EventDelegate(OnSkillBtnClick, m_lstGameObj[3]));
	}

	public override void Awake()
	{
		InitInspector();
		OnEnable();
	}

	public void InitSkillItem(int SkillId, bool IsLock, int MixId)
	{
		Tab_PassiveSkillBase vData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(SkillId);
		// A missing table row leaves the old icon in place, but the IDs and lock state are still
		// updated.
		if (vData != null)
		{
			UIManager.SetSkillIcon(m_Icon, vData.Icon);
		}
		m_SkillId = SkillId;
		m_MixId = MixId;
		m_Lock.SetActive(IsLock);
	}

	public void OpenReEff(int MixId)
	{
		// The effect shows for this item's mix and every earlier mix ID. For example,
		// `OpenReEff(3)` turns it on for mixes 1–3 and off for mix 4.
		if (m_MixId <= MixId)
		{
			m_ReEff.SetActive(true);
		}
		else
		{
			m_ReEff.SetActive(false);
		}
	}

	public void PlaySkillEffect()
	{
		// The `Lock` child is shown under the new effect and hidden again by `CloseLock` after 0.2
		// seconds.
		m_ActEff.transform.Find("Lock").gameObject.SetActive(true);
		EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jinengshengji_02", m_ActEff, 0, "BG_FirstEffect", 3000);
		AddAndProcessCoroutine(CloseLock(m_ActEff));
	}

	public void RemoveSkillEffect()
	{
		// This removes every effect in the "BG_FirstEffect" group, not only this item's, because
		// group names are shared.
		EffectManager.Instance.RemoveByGroupName("BG_FirstEffect");
		if (effCoroutine != null)
		{
			RemoveCoroutine(CloseLock(m_ActEff));
			effCoroutine = null;
		}
	}

	Coroutine effCoroutine = null;
	IEnumerator CloseLock(GameObject vObj)
	{
		yield return new WaitForSeconds(.2f);
		vObj.transform.Find("Lock").gameObject.SetActive(false);
		effCoroutine = null;
	}

	public void InitBloodSkill(int SkillId, int MixId = -1)
	{
		Tab_SkillEx vData = DataInstance<Tab_SkillEx>.Instance.GetDataById(SkillId);
		if (vData != null)
		{
			m_SkillId = SkillId;
			m_Lock.SetActive(false);
			m_MixId = MixId;
			UIManager.SetSkillIcon(m_Icon, vData.Icon);
		}
	}

	public void OnSkillBtnClick(GameObject go)
	{
		if (m_MixId != -1)
		{
            var sound = GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
			// The click position is turned into the local space of the first `UIRoot`, so the tip
			// opens at the button.
			var pos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
			Singleton<TipsManager>.Instance.ShowCommonSkillTips(SkillTipType.BoolSkillTip, pos, m_SkillId, m_MixId);
		}
		else
		{
            var sound = GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
            var pos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
			Singleton<TipsManager>.Instance.ShowCommonSkillTips(SkillTipType.NormalSkill, pos, m_SkillId);
		}
	}
}
