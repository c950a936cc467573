using UnityEngine;

/// <summary>
/// A passive-skill icon of the destiny (natal chart) screen: the skill's icon, greyed with a
/// lock while the chart's level is below the skill's unlock level, which can be shown under it.
/// </summary>
public class DestinySkill : ComponentBase
{
    private UISprite m_Icon;
    private GameObject m_LockObj;
    private UILabel m_UnlockLabel;

    public int Index { get; private set; }
    public int DestinyId { get; private set; }
    public DestinySkillType SkillType { get; private set; }
    public bool IsLocked { get; private set; }

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_Icon = attrList.m_lstSprite[0];
        m_LockObj = attrList.m_lstGameObj[0];
        m_UnlockLabel = attrList.m_lstLabel.Count > 0 ? attrList.m_lstLabel[0] : null;
    }

    public void InitSkill(string strIcon, bool bLock, int nIndex, int nDestinyId, DestinySkillType eType, bool bShowUnlockLevel, int nUnlockLevel = 0)
    {
        Index = nIndex;
        DestinyId = nDestinyId;
        SkillType = eType;
        IsLocked = bLock;
        UIManager.SetSprite(m_Icon, strIcon);
        m_Icon.color = bLock ? Color.gray : Color.white;
        m_LockObj.SetActive(bLock);
        if (m_UnlockLabel != null)
        {
            m_UnlockLabel.gameObject.SetActive(bLock && bShowUnlockLevel);
            m_UnlockLabel.text = nUnlockLevel.ToString();
        }
    }
}
