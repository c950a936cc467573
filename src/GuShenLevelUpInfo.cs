/*
 * Awake caches the widgets from the AttributeList and hides the select frame. InitData stores the
 * unit and fills the icon and name. The caller sets the level and red point separately through
 * RefreshLevelLabel and SetRedPoint.
 */
using Shark;
using UnityEngine;

/// <summary>
/// 古神装备升级界面左侧的一行：装备图标、名字、等级（满级时标出）与红点（可升级且钱够时亮）。
/// 点击时切换选中框（旧行与新行各调一次 SetClickState）。
/// AttributeList：物体 0 图标（GuShenItemCtrl），1 红点，2 选中框；标签 0 名字，1 等级。
/// </summary>
public class GuShenLevelUpInfo : ComponentBase
{
    private GuShenItemCtrl m_ItemCtrl;
    private GameObject m_RedPointObj;
    private GameObject m_SelectObj;
    private UILabel m_NameLabel;
    private UILabel m_LevelLabel;

    private SMDOldGodItemUnit m_CurUnit;
    public SMDOldGodItemUnit CurUnit { get { return m_CurUnit; } }

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_ItemCtrl = CheckAndAddComp<GuShenItemCtrl>(attrList.m_lstGameObj[0]);
        m_RedPointObj = attrList.m_lstGameObj[1];
        m_SelectObj = attrList.m_lstGameObj[2];
        // Starts unselected, so the first SetClickState toggle turns the frame on.
        m_SelectObj.SetActive(false);
        m_NameLabel = attrList.m_lstLabel[0];
        m_LevelLabel = attrList.m_lstLabel[1];
    }

    public void InitData(SMDOldGodItemUnit vUnit)
    {
        m_CurUnit = vUnit;
        // A null unit is stored, but the icon and name keep their previous values.
        if (vUnit == null)
        {
            return;
        }
        if (m_ItemCtrl != null)
        {
            m_ItemCtrl.ChangeItem(vUnit);
        }
        Tab_OldGodItemBase tab = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(vUnit.Id);
        UIManager.SetLabel(m_NameLabel, tab != null ? tab.Name : string.Empty);
    }

    public void SetRedPoint(bool bShow)
    {
        if (m_RedPointObj != null)
        {
            m_RedPointObj.SetActive(bShow);
        }
    }

    public void SetClickState()
    {
        if (m_SelectObj != null)
        {
            // Each call flips the frame, so calling it twice on the same row leaves the frame as
            // it was.
            m_SelectObj.SetActive(!m_SelectObj.activeSelf);
        }
    }

    // 升级界面算出当前等级后调用；bMax 为已满级
    public void RefreshLevelLabel(int nLevel, bool bMax)
    {
        // Level 10 with bMax shows "10 MAX", and without bMax it shows "10".
        UIManager.SetLabel(m_LevelLabel, bMax ? nLevel + " MAX" : nLevel.ToString());
    }
}
