/*
 * Shows the result of an equipment TunShi operation in a small tip. InitStarSoulMessage is
 * registered for the Event_InitStarSoulMessage event and fills the count and experience labels
 * from the server result. When the level changed, it looks up the old and new level rows and shows
 * the old attack and level next to their gains. Destroying the component sends a request to the
 * server to cancel the TunShi operation.
 */
using System;
using UnityEngine;
using Shark;

public class TipStarSoulMessageLogic : ComponentBase
{
	// ---------------------- 控件绑定 ----------------------
	UILabel m_EquipCount;
	UILabel m_ExpLabel;
	UILabel m_OldAtk;
	UILabel m_CurAtk;
	UILabel m_OldLevel;
	UILabel m_CurLevel;
	GameObject m_Arrow1;
	GameObject m_Arrow2;

    AttributeList m_attrlist;
    public override void Awake()
	{
		base.Awake();
		// Awake runs OnEnable so that the labels are bound and the handler is registered as soon
		// as the component wakes.
		OnEnable();
	}

	public override void OnEnable()
	{
		InitBing();
		// This registration is paired with the unregister in OnDisable.
		CEventManager.Instance.RegisterEvent<EventUnit>(EEventType.Event_InitStarSoulMessage, InitStarSoulMessage);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<EventUnit>(EEventType.Event_InitStarSoulMessage, InitStarSoulMessage);
	}

	public override void OnDestroy()
	{
		//解除星魂界面的吞噬时间
		{
			// The request carries only the cancel operation type, and nothing here waits for a
			// reply.
			CG_GuaJiOperation_Ask data = new CG_GuaJiOperation_Ask();
			data.Type = (int)GuaJiOperationTypes.Guaji_Operation_Cancle_TunShi;
			NetworkSystem.Instance.SendMessage(data);
		}
	}

    private void InitBing()
    {
		m_attrlist = GetAttrList();
		// The binding needs the attribute list to hold at least eight objects in this fixed order.
		// The arrows at 3 and 6 are kept as GameObjects so that they can be hidden.
		m_EquipCount = m_attrlist.m_lstGameObj[0].GetComponent<UILabel>();
		m_ExpLabel = m_attrlist.m_lstGameObj[1].GetComponent<UILabel>();
		m_OldAtk = m_attrlist.m_lstGameObj[2].GetComponent<UILabel>();
		m_Arrow1 = m_attrlist.m_lstGameObj[3];
		m_CurAtk = m_attrlist.m_lstGameObj[4].GetComponent<UILabel>();
		m_OldLevel = m_attrlist.m_lstGameObj[5].GetComponent<UILabel>();
		m_Arrow2 = m_attrlist.m_lstGameObj[6];
		m_CurLevel = m_attrlist.m_lstGameObj[7].GetComponent<UILabel>();
	}

	public void InitStarSoulMessage(EventUnit vData)
	{
		// If the data is missing, the tip closes instead of showing labels left over from an
		// earlier result.
		if (null == vData || null == vData.GuaJiTunShiData || vData.GuaJiTunShiData.Equals(null))
		{
			UIManager.CloseUI(UIInfo.TipStarSoulMessageLogic);
			return;
		}
		GC_EquipTunSHiByGuaJi_Ret star_data = vData.GuaJiTunShiData;
		m_EquipCount.text = star_data.EquipCount + "";
		m_ExpLabel.text = star_data.TunShiExp + "";
		if (star_data.OldLvl != star_data.CurLvl)
		{
			Tab_StarSoulLevel oldlvl_data = DataInstance<Tab_StarSoulLevel>.Instance.GetDataById(star_data.OldLvl);
			Tab_StarSoulLevel curlvl_data = DataInstance<Tab_StarSoulLevel>.Instance.GetDataById(star_data.CurLvl);
			// If either level row is missing, the attack and level labels keep whatever text they
			// had before.
			if (null != oldlvl_data && null != curlvl_data)
			{
				m_OldAtk.text = oldlvl_data.AttackValue.ToString();
				// Shows the gain rather than the new value: an old attack of 100 and a new attack
				// of 130 give "+30".
				m_CurAtk.text = "+" + (curlvl_data.AttackValue - oldlvl_data.AttackValue);
				m_OldLevel.text = star_data.OldLvl.ToString();
				m_CurLevel.text = "+" + (star_data.CurLvl - star_data.OldLvl);
			}
		}
		else
		{
			// When the level is unchanged, the labels show zeros and both arrows are hidden.
			m_OldAtk.text = "0";
			m_Arrow1.SetActive(false);
			m_CurAtk.text = "";
			m_OldLevel.text = "0";
			m_Arrow2.SetActive(false);
			m_CurLevel.text = "";
		}
	}

	public void CloseUIBtnOnClick()
	{
		UIManager.CloseUI(UIInfo.TipStarSoulMessageLogic);
	}
}
