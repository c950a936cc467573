/*
 * Plays the blood tip's fade and scale tweens from their start each time it is enabled, then
 * closes the tip UI after 1.2 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BloodTips : ComponentBase
{
	UISprite m_Bg;
	public override void Awake()
	{
		m_Bg = transform.Find("Bg").GetComponent<UISprite>();
		OnEnable();
	}

	public override void OnEnable()
	{
		AddAndProcessCoroutine(CloseUI());
	}

	public IEnumerator CloseUI()
	{
		TweenAlpha vA = m_Bg.GetComponent<TweenAlpha>();
		// Both tweens are reset before they are enabled, so every reopen plays from the beginning.
		vA.ResetToBeginning();
		vA.enabled = true;
		TweenScale vS = m_Bg.GetComponent<TweenScale>();
		vS.ResetToBeginning();
		vS.enabled = true;
		yield return new WaitForSeconds(1.2f);
		UIManager.CloseUI(UIInfo.BloodTip);
	}
}
