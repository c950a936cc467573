using Shark;
using UnityEngine;

/// <summary>
/// One skill slot of the ShengLing level: its attribute at that place of the level's lists
/// (label 0) and the lock mark (object 0), hidden once the slot is active (IsActiveList > 0).
/// </summary>
public class ShengLingSkillItem : ComponentBase
{
    private UILabel m_AttrLabel;
    private GameObject m_LockObj;

    public override void Awake()
    {
        AttributeList attr = GetAttrList();
        m_AttrLabel = attr.m_lstLabel[0];
        m_LockObj = attr.m_lstGameObj[0];
    }

    public void InitShengLingSkill(Tab_ShengLingLevelUp vData, int nIndex)
    {
        bool bHas = vData != null && nIndex < vData.AttrIdList.Count && vData.AttrIdList[nIndex] > 0;
        gameObject.SetActive(bHas);
        if (!bHas)
        {
            return;
        }
        int nAttrId = vData.AttrIdList[nIndex];
        int nValue = nIndex < vData.AttrValueList.Count ? vData.AttrValueList[nIndex] : 0;
        UIManager.SetLabel(m_AttrLabel, UIManager.GetAttrNameById(nAttrId) + " +" + UIManager.GetAttrValueTxt(nValue, (EPropertyType)nAttrId));
        bool bActive = nIndex < vData.IsActiveList.Count && vData.IsActiveList[nIndex] > 0;
        m_LockObj.SetActive(!bActive);
    }
}
