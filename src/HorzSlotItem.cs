/*
 * A gem slot cell that switches among three faces by state: an inlaid gem's item icon, an add face
 * or a lock face, over a default face.
 */
using UnityEngine;
using Shark;
using Games.Item;

public class HorzSlotItem : ComponentBase
{
    public enum eTableItemType
    {
        DIAMOND_INLAYED,
        CAN_INLAY,
        LOCK,
    }

    int SlotIndex
    {
        get;
        set;
    }

    public UIItemCtrl m_itemCtrl;
    public GameObject m_addFace;
    public GameObject m_lockFace;
    public int DiamondId = 0;

    eTableItemType m_tableItemType;

    /// <summary>
    /// Setting the type shows exactly one of the three faces; the default face is turned on in
    /// every case.
    /// </summary>
    public eTableItemType TableItemType
    {
        get { return m_tableItemType; }
        set
        {
            m_tableItemType = value;
            m_itemCtrl.gameObject.SetActive(value == eTableItemType.DIAMOND_INLAYED);
            m_addFace.gameObject.SetActive(value == eTableItemType.CAN_INLAY);
            m_lockFace.gameObject.SetActive(value == eTableItemType.LOCK);
            m_defaultFace.gameObject.SetActive(true);
        }
    }

    public override void Awake()
    {
        SetAttributes();
    }

    void SetAttributes()
    {
        AttributeList attributeList = GetAttrList();

        m_itemCtrl = this.CheckAndAddComp<UIItemCtrl>(attributeList.m_lstGameObj[0]);
        m_addFace = attributeList.m_lstGameObj[1];
        m_lockFace = attributeList.m_lstGameObj[2];
        // The default face comes from the first sprite in the attribute list, not from the game
        // object entries.
        m_defaultFace = attributeList.m_lstSprite[0];
    }
    UISprite m_defaultFace;
}
