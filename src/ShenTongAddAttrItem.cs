using Shark;
using UnityEngine;

/// <summary>
/// One attribute line of a ShenTong skill tip: its name and value at the skill's level (children
/// "Name" and "CurrentValue"); hidden when the skill has no attribute at that place.
/// </summary>
public class ShenTongAddAttrItem : ComponentBase
{
    public void Init(Tab_SkillEx skillData, int nIndex, int nLevel, Tab_SkillEx nextSkill, bool bShowCurrent)
    {
        bool show = skillData != null && nIndex - 1 < skillData.DelType_List.Count && skillData.DelType_List[nIndex - 1] > 0;
        gameObject.SetActive(show);
        if (!show)
        {
            return;
        }
        int attrId = skillData.DelType_List[nIndex - 1];
        int value = nIndex - 1 < skillData.DelNum_List.Count ? skillData.DelNum_List[nIndex - 1] : 0;
        Transform name = transform.Find("Name");
        Transform cur = transform.Find("CurrentValue");
        if (name != null) UIManager.SetLabel(name.GetComponent<UILabel>(), UIManager.GetAttrNameById(attrId));
        if (cur != null) UIManager.SetLabel(cur.GetComponent<UILabel>(), bShowCurrent ? UIManager.GetAttrValueTxt(value, (EPropertyType)attrId) : "");
    }
}
