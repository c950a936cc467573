/*
 * Fills the name label and arrow from the attribute list when the component wakes up, then shows
 * selection by turning the arrow: 180 degrees about Z when selected and back to 0 when not. The
 * page index values start at 1.
 */
using System;
using UnityEngine;

public class PeiShiMainTypeItem : ComponentBase
{
    public enum EPageIndex
    {
        HeadWare = 1,
        TalkBubble = 2,
    }

    public UILabel m_nameLabel;
    public GameObject m_arrow;

    public int Index { get; set; }
    private bool m_bSelected;

    public EPageIndex m_pageIndex;

    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes() {
        AttributeList attrList = GetAttrList();
        // Slot order matters: slot 0 must hold an object with a UILabel and slot 1 the arrow. A
        // list shorter than two entries throws during Awake.
        m_nameLabel = attrList.m_lstGameObj[0].GetComponent<UILabel>();
        m_arrow = attrList.m_lstGameObj[1];
    }

    public bool Selected
    {
        set
        {
            // The getter returns this stored flag, not the arrow's rotation, so the two match only
            // while the arrow is turned through this setter.
            m_bSelected = value;
            if (value)
            {
                //修改箭头图标方向
                m_arrow.transform.rotation = Quaternion.Euler(0, 0, 180);
            }
            else
            {
                //修改箭头图标方向
                m_arrow.transform.rotation = Quaternion.Euler(0, 0, 0);
            }
        }
        get
        {
            return m_bSelected;
        }

    }

}
