/*
 * Drives one clickable blood-mix button on the mix panel. It finds its child objects once and
 * turns its 1-based sibling position into `index`. Every public setter calls `Awake()` first, so
 * the child references exist even if the panel calls a setter before Unity has woken the item.
 * Each effect is created the first time its container is empty and is only toggled after that. A
 * click fires `Event_BloodMisOnClick` with `index`, and the panel's `SetSelectIndex` handles that
 * event.
 */
using Games.Blood;
using Shark;
using UnityEngine;

public class BloodMixItem : ComponentBase
{
	GameObject select;
	GameObject _sprite;
	GameObject eff;
	GameObject actEff;

	GameObject _lock;
	GameObject noLock;

	UILabel _name;

	UILabel lockLabel;
	UILabel unlockLabel;

	int index = 0;

	public override void Awake()
	{
		// `select` stays null until the lookups run, so this guard makes the repeated `Awake()`
		// calls from every setter cheap no-ops.
		if (select != null)
			return;
		select = transform.Find("Select").gameObject;
		_sprite = transform.Find("Sprite").gameObject;
		eff = transform.Find("GameObject").gameObject;
		actEff = transform.Find("GameObject2").gameObject;

		_lock = transform.Find("LevelLimit/Sprite").gameObject;
		noLock = transform.Find("LevelLimit/Label").gameObject;

		_name = transform.Find("Label").GetComponent<UILabel>();

		lockLabel = transform.Find("LevelLimit/Sprite/Label").GetComponent<UILabel>();
		unlockLabel = transform.Find("LevelLimit/Label").GetComponent<UILabel>();

		// The first sibling gets 1, so the value matches the 1-based mix IDs that the panel uses
		// with `m_MixItemList[MixId - 1]`.
		index = transform.GetSiblingIndex() + 1;


		eff.SetActive(false);
		actEff.SetActive(false);

		_sprite.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnClickItem));


	}

    public void OnClickItem()
    { 
        var sound = GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CEventManager.Instance.FireEvent(EEventType.Event_BloodMisOnClick, index);
    }

	public void SetLock(bool IsLock)
	{
        Awake();
		_lock.SetActive(IsLock);
		noLock.SetActive(!IsLock);
	}

	public void SetUnlockEffect(bool b)
	{
        Awake();
        // The effect is created once, while the container has no children. Later calls only show
        // or hide it.
        if (eff.transform.childCount == 0) EffectManager.Instance.CreateEffect("WSUIeffect/WS_ui_xuemai_05", eff, 0, "BG_UI_xuemai_01");
        eff.SetActive(b);
	}

	public void SetActEff(bool isAct)
	{
        Awake();
		
		if (actEff.transform.childCount == 0) EffectManager.Instance.CreateEffect("WSUIeffect/WS_ui_xuemai_02", actEff, 0, "BG_UI_xuemai_01");

		actEff.SetActive(isAct);
	}

	/// <summary>
	/// Indexed by the 1-based `index`, so entry 0 is never read. For example, the fourth button
	/// (`index` 4) reads 8 and builds "WSUIeffect/WS_ui_xuemai_08".
	/// </summary>
	static readonly int[] color = new int[]{7, 7, 7, 8, 8, 8, 8, 9};
	public void SetIsActivity(bool IsAct)
	{
        Awake();
		if (IsAct)
		{
			if (_sprite.transform.childCount == 0)
			{
				var str = MyStrBuilder.Get();
				str.Append("WSUIeffect/WS_ui_xuemai_0");
				str.Append(color[index]);
				var eff_name = str.ToString();
				MyStrBuilder.Recycle(str);
				EffectManager.Instance.CreateEffect(eff_name, _sprite, 0, "BG_UI_xuemai_01");
			} 
			// An active mix shows its sprite at full colour. An inactive one is tinted black
			// below.
			_sprite.GetComponent<UISprite>().color = Color.white;
		}
		else
		{
			_sprite.GetComponent<UISprite>().color = Color.black;
		}
	}

	public void SetSelect(bool IsSelect)
	{
        Awake();
		if (select.transform.childCount == 0) EffectManager.Instance.CreateEffect("WSUIeffect/WS_ui_xuemai_06", select, 0, "BG_UI_xuemai_01");
		select.SetActive(IsSelect);
	}

	public void SetConditionInfo(Tab_BloodMix vMix)
	{
        Awake();
		// A null row returns only after `Awake()` has run, so the references are still resolved.
		if (vMix == null)
			return;
		_name.text = vMix.Name;
		var str = MyStrBuilder.Get();
		// The first level-up condition value becomes the shown level: a value of 30 gives "Lv.30".
		// The same text goes on both the locked and unlocked labels.
		str.Append("Lv.");
		str.Append(vMix.LevelUpConditionValueList[0]);
		string str1 = str.ToString();
		MyStrBuilder.Recycle(str);
		lockLabel.text = str1;
		unlockLabel.text = str1;
	}
}
