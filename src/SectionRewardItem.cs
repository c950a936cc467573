/*
 * Holds one reward slot: it binds the item control and effect anchors on Awake, and Init shows a
 * given item with click and get-path buttons turned off.
 */
using Games.Item;
using UnityEngine;

public class SectionRewardItem : ComponentBase
{
    public UIItemCtrl m_itemCtrl;
    public GameObject m_normalEffectPoint;
    public GameObject m_fadeInEffectPoint;

    // Init Attributes
    private void InitAttr()
    {
        var list = GetAttrList();
        m_itemCtrl = CheckAndAddComp<UIItemCtrl>(transform.Find("SquareItemBig").gameObject,true);
        m_normalEffectPoint = transform.Find("NormalEffectPoint").gameObject;
        m_fadeInEffectPoint = transform.Find("FadeInEffectPoint").gameObject;
    }

    public override void Awake()
    {
        InitAttr();
        // The 3201 initialiser is replaced here and again in Init by the bit number looked up for
        // show type list 3201.
        m_ItemCtrlBitNum = Utils.GetBitNumOfItemShowTypeList(3201);
    }

    public void Init(CItem nCItem, bool bNeedGetPath = false)
    {
        m_ItemCtrlBitNum = Utils.GetBitNumOfItemShowTypeList(3201);
        if (m_itemCtrl != null)
        {
            m_itemCtrl.ChangeItem(nCItem, m_ItemCtrlBitNum);
            // Called after ChangeItem so the item displays with no buttons and no get path.
            m_itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        }
    }
    private int m_ItemCtrlBitNum = 3201;

}
