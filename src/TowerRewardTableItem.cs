/////////////////////////////////////////////////////////////
////	CD: 2017/4/20
////	Dsc: TowerPanel上的组件
/////////////////////////////////////////////////////////////
///
using Shark;
using UnityEngine;

public class TowerRewardTableItem : ComponentBase
{
    #region 组件属性
    public UIItemCtrl m_itemCtrl;
    public Tab_CommonItem m_ci; //奖励物
    public override void Awake()
    {
        SetAttributes();
    }
    void SetAttributes()
    {
        AttributeList param = GetAttrList();
        // Wraps the first GameObject of the attribute list in a UIItemCtrl through
        // CheckAndAddComp, so that list needs at least one entry when Awake runs.
        m_itemCtrl = this.CheckAndAddComp<UIItemCtrl>(param.m_lstGameObj[0]);
    }
    #endregion

}
