/*
 * A UI cell that shows one destiny blood skill. The constructor caches its child widgets by name,
 * hooks up the click handler and attaches a particle effect under the Effect child. Init fills in
 * the icon, level text and lock state from the skill description table, then shows the cell. A
 * click opens a skill tip at the cell's position.
 */
using Shark;
using UnityEngine;

public class DestinyBloodSkillItem
{
    private GameObject obj;
    private UISprite sprite;
    private GameObject lockSprite;
    private UILabel lvLabel;
    private GameObject effect;

    private int skillId;
    private int skillLv;

    private string effectName = "WSUIeffect/WS_UI_tianming_014";

    public DestinyBloodSkillItem(GameObject obj)
    {
        this.obj = obj;
        sprite = obj.transform.Find("Sprite").GetComponent<UISprite>();
        lockSprite = obj.transform.Find("Lock").gameObject;
        lvLabel = obj.transform.Find("Lv").GetComponent<UILabel>();
        effect = obj.transform.Find("Effect").gameObject;

        UIEventListener.Get(obj).onClick = OnClick;

        EffectManager.Instance.CreateEffect(effectName, effect, 0, effectName);
    }

    public void Init(int id, int lv)
    {
        skillId = id;
        skillLv = lv;
        Tab_DestinyBloodSkillDes data = DataInstance<Tab_DestinyBloodSkillDes>.Instance.GetDataById(id);
        UIManager.SetSkillIcon(sprite, data.Icon);
        // The lock shows whenever the level is zero or negative, so an unlearned skill still shows
        // its icon with "0" but looks locked.
        lockSprite.SetActive(skillLv <= 0);
        lvLabel.text = skillLv.ToString();
        obj.SetActive(true);
    }

    public void Hide()
    {
        obj.SetActive(false);
    }

    private void OnClick(GameObject go)
    {
        // The clicked object's world position is converted into the local space of the first
        // UIRoot, because the tip is placed in UI root coordinates.
        Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
        Singleton<TipsManager>.Instance.ShowCommonSkillTips(SkillTipType.DestinySkill, pos, skillId, skillLv, 1, false);
    }

    public void PlayEffect()
    {
        // Turning the effect off and then on again restarts it, even if it is already playing.
        effect.SetActive(false);
        effect.SetActive(true);
    }

    public void HideEffect()
    {
        effect.SetActive(false);
    }
}
