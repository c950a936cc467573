/*
 * A reward table row whose Awake takes the first GameObject from the attribute list and makes sure
 * it carries a UIItemCtrl.
 */
using UnityEngine;
using UnityEngine.UI;
using Newtonsoft.Json.Linq;
using Shark;

public class PvPRewardTableItem : ComponentBase
{
    public UIItemCtrl m_itemCtrl;
    public Tab_CommonItem m_ci;

    public override void Awake()
    {
        SetAttributes();
    }
    private void SetAttributes()
    {
        AttributeList al = this.GetAttrList();

        m_itemCtrl = CheckAndAddComp<UIItemCtrl>(al.m_lstGameObj[0], true);
    }
}
