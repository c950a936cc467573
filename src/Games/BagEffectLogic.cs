/*
 * Plays bag effects from a fixed pool built from the children under "List". Each
 * Event_UpdateBagEffectQueue adds one pending request. CreateEffect starts an effect only when
 * there is both a pending request and a free instance. Each recycled instance calls CreateEffect
 * again, so a backlog drains as instances come back.
 */
using System.Collections.Generic;


using UnityEngine;

namespace Games
{
	public class BagEffectLogic : ComponentBase
	{
		/// <summary>
		/// Only the count matters: each entry is one pending request, and the stored value is never
		/// read.
		/// </summary>
		private Queue<int> m_CacheBagEffect = new Queue<int>();

		private List<BagEffect> ItemFlyList = null;

		private Queue<BagEffect> m_AvailableItemFlyList = null;

		public override void Awake()
		{
			ItemFlyList = new List<BagEffect>();
			Transform Items = transform.Find("List");
			for (int i = 0; i < Items.childCount; ++i)
			{
				GameObject child = Items.GetChild(i).gameObject;
				BagEffect itemFly = CheckAndAddComp<BagEffect>(child,true);
				ItemFlyList.Add(itemFly);
			}

			m_AvailableItemFlyList = new Queue<BagEffect>();
			m_CacheBagEffect = new Queue<int>();

			for (int i = 0; i < ItemFlyList.Count; ++i)
			{
				m_AvailableItemFlyList.Enqueue(ItemFlyList[i]);
			}
			CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateBagEffectQueue, AddEffect);

		CreateEffect();
	}

	public override void OnDestroy()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateBagEffectQueue, AddEffect);
	}
		private void AddEffect()
	{
		m_CacheBagEffect.Enqueue(1);
		CreateEffect();
	}
		private void CreateEffect()
	{
		// Example: three requests with two free instances start two effects now; the third waits
		// until RecycleItemFly returns an instance.
		if(m_CacheBagEffect != null && m_CacheBagEffect.Count > 0 && m_AvailableItemFlyList.Count > 0)
		{
			m_CacheBagEffect.Dequeue();
			BagEffect _effect = m_AvailableItemFlyList.Dequeue();
			_effect.InitEffect(this);
		}
	}

		public void RecycleItemFly(BagEffect vObj)
		{
			vObj.gameObject.SetActive(false);
			// Re-queued at the back, so idle instances are reused in rotation.
			m_AvailableItemFlyList.Enqueue(vObj);
			CreateEffect();
		}
	}
}
