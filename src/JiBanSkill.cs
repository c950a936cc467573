/*
 * Drives one bond-skill button. It caches its child widgets, fills them through one of two
 * InitSkill overloads, and on click opens a shared skill tip at its own position. IsShowSkillTips
 * becomes true when the tip opens and goes back to false when the close event fires. Awake
 * registers that listener through OnEnable, and OnDestroy removes it.
 */
using Shark;
using UnityEngine;


public class JiBanSkill : ComponentBase
{
    private UISprite spIcon;
    private UISprite spLock;
    private UILabel desc;
    private int CurSelectID;

    private UILabel nameLabel;
    private GameObject Numbg;
    private UILabel NumLabel;
    public bool IsShowSkillTips;

    public override void Awake()
    {
        spIcon = transform.Find("Icon").GetComponent<UISprite>();
        spLock = transform.Find("Lock").GetComponent<UISprite>();
        desc = transform.Find("Desc").GetComponent<UILabel>();
        nameLabel = transform.Find("Name").GetComponent<UILabel>();
        Numbg = transform.Find("NumBg").gameObject;
        NumLabel = Numbg.transform.Find("NumLabel").GetComponent<UILabel>();

        transform.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnSkillBtnClick));
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_StarSoulCloseJiBanSkillTips,SetSkillTipsState);
    }

    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_StarSoulCloseJiBanSkillTips, SetSkillTipsState);
    }

    private void SetSkillTipsState()
    {
        IsShowSkillTips = false;
    }

    public void InitSkill(string icon, int unlockLevel, int currentLevel, bool isShowDesc = true)
    {
        UIManager.SetSprite(spIcon, icon);
        // Locked means the unlock level is above the current level; for example, unlock level 5 at
        // level 3 shows the lock. With isShowDesc the hint follows the same test, otherwise it is
        // hidden.
        spLock.gameObject.SetActive(unlockLevel > currentLevel);
        if (isShowDesc)
        {
            desc.gameObject.SetActive(unlockLevel > currentLevel);
        }
        else
        {
            desc.gameObject.SetActive(isShowDesc);
        }
        UIManager.SetLabel(desc, StrDictionary.GetClientDictionaryString(1672061, new object[] { unlockLevel}));
    }

    public void InitSkill(string icon, bool isUnLock, int curSelectId, string name, int Level)
    {
        UIManager.SetSkillIcon(spIcon, icon);
        // In this overload the lock sprite is visible exactly when isUnLock is true.
        spLock.gameObject.SetActive(isUnLock);
        desc.gameObject.SetActive(false);
        nameLabel.gameObject.SetActive(true);
        Numbg.gameObject.SetActive(true);
        CurSelectID = curSelectId;
        UIManager.SetLabel(nameLabel, name);
        UIManager.SetLabel(NumLabel, Level.ToString());
    }

    public void OnSkillBtnClick()
    {
        int BuffId;
        // The buff id comes from the GameObject's name; a name that is not an integer makes the
        // click do nothing, not even play the sound.
        bool canGetBuffId = int.TryParse(this.gameObject.name, out BuffId);
        if (canGetBuffId)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(Shark.Constant.ESoundEffectId.UI_Button, 1);
            // Converts the button's world position into the local space of the first UIRoot, so
            // the tip can be placed next to the button.
            Vector3 v3 = UIRoot.list[0].transform.InverseTransformPoint(this.transform.position);
            IsShowSkillTips = true;
            Singleton<TipsManager>.Instance.ShowCommonSkillTips(SkillTipType.StarSoulJiBan, v3, BuffId, CurSelectID);
        }
    }
}
