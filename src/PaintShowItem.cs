/*
 * Shows one reward slot that holds two alternative controls, a plain item control and an armour
 * control, taken from AttributeList object slots 0 and 1 in Awake. Init picks the control by item
 * class, fills it and hides the other, so after a successful Init only one is visible; Awake must
 * have run first.
 */
using System;
using ILRuntime.Runtime.Enviorment;
using UnityEngine;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;
using Games.Item;
using Shark;

class PaintShowItem :ComponentBase
{
    private int m_BitNum = 0;
    private UIItemCtrl m_ItemCtrl;
    private ZhanJiaItemCtrl zhanJiaItemCtrl;
    private GameObject m_PlayEffect;
    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)Shark.EItemShowType.SSHT_TREASURE);

        // transform.Find returns null when there is no child named Effect, so reading gameObject
        // then throws; the prefab must have that child.
        m_PlayEffect = transform.Find("Effect").gameObject;

        AttributeList lst = GetComponent<AttributeList>();
        m_ItemCtrl = this.CheckAndAddComp<UIItemCtrl>(lst.m_lstGameObj[0]);
        zhanJiaItemCtrl = this.CheckAndAddComp<ZhanJiaItemCtrl>(lst.m_lstGameObj[1]);
    }

    public override void OnDestroy()
    {
        m_ItemCtrl = null;
        zhanJiaItemCtrl = null;
        m_PlayEffect = null;
    }

    /// <summary>
    /// For an armour id with no equip table row it returns without touching either control, so the
    /// slot keeps its previous state. nCount is used only in the plain-item branch.
    /// </summary>
    public void Init(int nItemId, int nCount)
    {
        Shark.EItemClass itemClass = Games.Item.ItemTool.GetItemClass(nItemId);
        if (itemClass == EItemClass.EItemClass_ZhanJia)
        {
            Shark.Tab_ShenWangZhanJiaEquip dataById = Shark.DataInstance<Shark.Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(nItemId);
            if (dataById == null) return;
            Shark.SMDShenWangEquip equip = new Shark.SMDShenWangEquip();
            equip.TabId = (nItemId);
            equip.Component = dataById.Component;
            zhanJiaItemCtrl.IsShowBtn(false);
            zhanJiaItemCtrl.IsEquiped(false);
            zhanJiaItemCtrl.IsShowCombat(false);
            zhanJiaItemCtrl.SetItem(equip);
            zhanJiaItemCtrl.SetNoneBtnOnClick();
            zhanJiaItemCtrl.gameObject.SetActive(true);
            m_ItemCtrl.gameObject.SetActive(false);
        }
        else
        {
            CItem item = new CItem();
            item.ItemId = nItemId;
            item.ItemCount = nCount;
            m_ItemCtrl.ChangeItem(item,m_BitNum);   
            m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            zhanJiaItemCtrl.gameObject.SetActive(false);
            m_ItemCtrl.gameObject.SetActive(true);
        }
    }
}
