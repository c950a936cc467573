/*
 * A type entry that acts either as a plain selectable item or as an expandable header with an
 * arrow. Awake binds five objects from the attribute list. SetState sets the name and mode and
 * shows the arrow only when not single. Selected then either swaps backgrounds or keeps the
 * unselected background and turns the arrow.
 */
using UnityEngine;
using Shark;

public class MenPiaoTypeItem : ComponentBase
{
    #region 成员变量
    public int Index { get; set; }
    public GameObject m_selectedBg;
    public GameObject m_unSelectedBg;
    public UILabel m_selectedNameLabel;
    public UILabel m_unSelectedNameLabel;
    public GameObject m_arrow = null;

    public Tab_ItemCompoundType m_itemCompoundType = null;

    /// <summary>
    /// Kept as its own flag because in non-single mode the backgrounds do not reflect selection.
    /// </summary>
    private bool m_bSelected = false;
    public bool IsSingle { get; set; }
    #endregion

    #region 初始化
    /// <summary>
    /// 初始化
    /// </summary>
    public override void Awake()
    {
        SetAttributes();
    }
    /// <summary>
    /// 初始化属性的设置.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        m_selectedBg = attrList.m_lstGameObj[0];
        m_unSelectedBg = attrList.m_lstGameObj[1];
        m_selectedNameLabel = attrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_unSelectedNameLabel = attrList.m_lstGameObj[3].GetComponent<UILabel>();
        // The attribute list needs at least five objects; index 4 is the arrow.
        m_arrow = attrList.m_lstGameObj[4];
    }
    #endregion
    #region 显示接口函数

    public bool Selected {
        get { return m_bSelected; }
        set
        {
            m_bSelected = value;
            if (IsSingle)
            {
                m_selectedBg.SetActive(value);
                m_unSelectedBg.SetActive(!value);
            }
            else
            {
                // In non-single mode the unselected background is always shown, and only the arrow
                // marks selection.
                m_selectedBg.SetActive(false);
                m_unSelectedBg.SetActive(true);
                if (value) {
                    // Absolute rotation, so setting true twice still gives 180 degrees about Z
                    // rather than 360.
                    m_arrow.transform.rotation = Quaternion.Euler(0f, 0f, 180.0f);
                }
                else {
                    m_arrow.transform.rotation = Quaternion.Euler(0f, 0f, 0.0f);
                } 
            }
        }

    }

    /// <summary>
    /// Selected reads IsSingle when set, so call this first; changing mode later does not refresh
    /// backgrounds until Selected is set again.
    /// </summary>
    public void SetState(string sName,bool IsSingle)
    {
        m_selectedNameLabel.text = sName;
        m_unSelectedNameLabel.text = sName;
        // The parameter shadows the property, hence the explicit this.
        this.IsSingle = IsSingle;
        m_arrow.SetActive(!IsSingle);
    }
    

    #endregion
}
