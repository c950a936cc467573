/*
 * One pooled bag effect: InitEffect shows it, and after one second it hides itself and goes back
 * to the owning BagEffectLogic.
 */
using UnityEngine;
using System.Collections;

namespace Games
{
	public class BagEffect : ComponentBase
	{
		private float m_fDurationTime = 0;

		private BagEffectLogic m_Logic;

		public override void Awake()
		{
			m_fDurationTime = 0;
		}

		public void InitEffect(BagEffectLogic vLogic)
		{
			m_Logic = vLogic;
			gameObject.SetActive(true);
			AddAndProcessCoroutine(UpdateState());
		}

		public IEnumerator UpdateState()
		{
			yield return new WaitForSeconds(1.0f);

			// Only an effect that is still active is recycled, so it is not queued twice.
			if (gameObject.activeSelf)
			{
				gameObject.SetActive(false);

				if (m_Logic != null)
				{
					m_Logic.RecycleItemFly(this);
				}
			}
		}
	}
}
