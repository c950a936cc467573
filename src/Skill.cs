/*
 * Drives a single skill slot widget. Awake finds the icon, lock, description and level badge
 * children by name and hooks the button's click. One of the two Init methods then fills those
 * widgets, and a click opens a star soul skill tip whose id is read from the GameObject's own
 * name.
 */
using Shark;

public class Skill : ComponentBase
{
	private UISprite spIcon;

	private UISprite spLock;

	private UILabel desc;

	private UnityEngine.GameObject Numbg;

	private UILabel NumLabel;

	public override void Awake()
	{
		// Each child name must match exactly, because Find returns null for a missing child and
		// the chained GetComponent call would then throw.
		this.spIcon = base.transform.Find("Icon").GetComponent<UISprite>();
		this.spLock = base.transform.Find("Lock").GetComponent<UISprite>();
		this.desc = base.transform.Find("Desc").GetComponent<UILabel>();
		this.Numbg = base.transform.Find("NumBg").gameObject;
		this.NumLabel = this.Numbg.transform.Find("NumLabel").GetComponent<UILabel>();
		base.transform.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnSkillBtnClick));
	}

	public void InitAttrSkill(string icon, bool isUnLock, int vSkillLevel, bool showDesc = false, int unLockLevel = -1)
	{
		UIManager.SetSkillIcon(this.spIcon, icon);
		this.spLock.gameObject.SetActive(isUnLock);
		this.desc.gameObject.SetActive(showDesc);
		if (showDesc)
		{
			// unLockLevel defaults to -1, so a caller that passes showDesc true without a level
			// gets -1 formatted into string 1672061.
			UIManager.SetLabel(this.desc, StrDictionary.GetClientDictionaryString(1672061, unLockLevel));
		}
		this.Numbg.gameObject.SetActive(true);
		UIManager.SetLabel(this.NumLabel, vSkillLevel.ToString());
	}

	public void InitLevelUpSkill(string icon, int unlockLevel, int currentLevel, int vSkillLevel, bool isShowDesc = true)
	{
		UIManager.SetSkillIcon(this.spIcon, icon);
		// The lock shows while the unlock level is above the current level. For example,
		// unlockLevel 10 with currentLevel 8 shows the lock and the description; at currentLevel
		// 10 both are hidden.
		this.spLock.gameObject.SetActive(unlockLevel > currentLevel);
		if (isShowDesc)
		{
			this.desc.gameObject.SetActive(unlockLevel > currentLevel);
		}
		else
		{
			// isShowDesc is false in this branch, so the description is always hidden here.
			this.desc.gameObject.SetActive(isShowDesc);
		}
		// The text is set whatever the visibility.
		UIManager.SetLabel(this.desc, StrDictionary.GetClientDictionaryString(1672061, unlockLevel));
		this.Numbg.gameObject.SetActive(true);
		UIManager.SetLabel(this.NumLabel, vSkillLevel.ToString());
	}

	public void OnSkillBtnClick()
	{
		// A GameObject name that isn't a number makes the click do nothing, not even play the
		// sound.
		if (int.TryParse(this.gameObject.name, out var result))
		{
			GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
			UnityEngine.Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(this.transform.position);
			Singleton<TipsManager>.Instance.ShowCommonSkillTips(SkillTipType.StarSoulTip, pos, result);
		}
	}
}
