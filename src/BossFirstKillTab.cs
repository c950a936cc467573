using UnityEngine;
using Shark;

/// <summary>
/// A boss tab of the first-kill screen: the boss (its world-boss row's role) by name and level,
/// highlighted while chosen. RealIndex is the tab's place in the sorted list.
/// </summary>
public class BossFirstKillTab : ComponentBase
{
    private UILabel m_NameLabel;
    private UILabel m_LevelLabel;
    private GameObject m_SelectObj;

    public int BossId { get; private set; }
    public int RealIndex { get; set; }

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_NameLabel = attrList.m_lstLabel[0];
        m_LevelLabel = attrList.m_lstLabel[1];
        m_SelectObj = attrList.m_lstGameObj[0];
    }

    public void Init(int nWorldBossId)
    {
        BossId = nWorldBossId;
        Tab_WorldBoss boss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nWorldBossId);
        Tab_RoleBaseAttr role = boss != null ? DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(boss.Param) : null;
        m_NameLabel.text = role != null ? role.Name : string.Empty;
        m_LevelLabel.text = role != null ? role.Level.ToString() : string.Empty;
    }

    public void SetButtonSelect(bool bSelect)
    {
        m_SelectObj.SetActive(bSelect);
    }
}
