/*
 * Displays one rolled reward in the result grid: Awake attaches a UIItemCtrl to the first bound
 * object and keeps the second as an effect node, Init shows the item and toggles that node by its
 * star value, and PlayEffect spawns an effect into the node.
 */
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Games.GlobeDefine;
using UnityEngine;
using Shark;

public class LuckyRollShowItem : ComponentBase
{
    public UIItemCtrl m_ItemCtrl;
    public GameObject m_PlayEffect;
    private int m_BitNum = 0;

    public override void OnDestroy()
    {
        m_ItemCtrl = null;
        m_PlayEffect = null;
    }

    #region -- Awake --

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(6305);

        AttributeList attr = GetAttrList();

        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(attr.m_lstGameObj[0]);
        m_PlayEffect = attr.m_lstGameObj[1];
    }
    #endregion
    public void Init(CItem vItem, int starNum)
    {
        m_ItemCtrl.ChangeItem(vItem, m_BitNum);
        m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        // Star values 1 and 2 show the node; any other value hides it.
        if (starNum == 2 || starNum == 1)
        {
            m_PlayEffect.SetActive(true);
        }
        else
            m_PlayEffect.SetActive(false);
    }
    public void PlayEffect()
    {
        // The child check keeps repeated calls from stacking a second effect instance.
        if (m_PlayEffect.transform.childCount == 0)
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_xunbao_02", m_PlayEffect, 0, "BG_FirstEffect");
        
    }
}
