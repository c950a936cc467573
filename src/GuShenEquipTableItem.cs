/*
 * Shows one row of an equipment list. Awake binds two backgrounds, an icon control and a name
 * label by attribute index, and hooks press and release on the row's UIEventTrigger, so the
 * selected background shows only while the row is held. Init stores the unit, shows its icon and
 * fills the name from the item base table.
 */
using System;
using UnityEngine;
using Common;
using Shark;

public class GuShenEquipTableItem : ComponentBase
{
    public GameObject m_unSelectedBg;
    public GameObject m_selectedBg;
    public GuShenItemCtrl m_itemCtrl;
    public UILabel m_nameLabel;

    public Shark.SMDOldGodItemUnit m_equipInfo;

    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        var listTrans = GetAttrList();
        m_unSelectedBg = listTrans.m_lstGameObj[0];
        m_selectedBg = listTrans.m_lstGameObj[1];
        m_itemCtrl = this.CheckAndAddComp<GuShenItemCtrl>(listTrans.m_lstGameObj[2]);
        m_nameLabel = listTrans.m_lstGameObj[3].GetComponent<UILabel>();

        // The row object must carry a UIEventTrigger, otherwise the Add calls below throw.
        var uiTrigger = gameObject.GetComponent<UIEventTrigger>();
        uiTrigger.onPress.Add(new EventDelegate(OnPetEquipTableItemPress));
        uiTrigger.onRelease.Add(new EventDelegate(OnPetEquipTableItemRelease));
    }

    public Boolean Selected
    {
        get { return m_selectedBg.gameObject.activeSelf; }
        // The getter reads the selected background's own active flag, and the setter keeps the two
        // backgrounds opposite.
        set { m_selectedBg.gameObject.SetActive(value); m_unSelectedBg.gameObject.SetActive(!value); }
    }

    public void OnPetEquipTableItemPress()
    {
        Selected = true;
    }

    public void OnPetEquipTableItemRelease()
    {
        Selected = false;
    }

    public void Init(Shark.SMDOldGodItemUnit vCItem)
    {
        m_equipInfo = vCItem;
        m_itemCtrl.ChangeItem(vCItem);
        var equipBaseData = Shark.DataInstance<Shark.Tab_OldGodItemBase>.Instance.GetDataById(vCItem.Id);
        // With no table row for the id, the label keeps whatever text it had before.
        if (equipBaseData != null)
            m_nameLabel.text = equipBaseData.Name;
    }
}
