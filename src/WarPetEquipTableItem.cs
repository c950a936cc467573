/*
 * One row of the war pet equipment pick list: it shows an equipment's icon and table name and
 * highlights while pressed. Selection is just which of the two background objects is active, and
 * the list panel reads m_equipInfo when the row is clicked.
 */
using UnityEngine;
using Games.Item;
using Shark;

public class WarPetEquipTableItem : ComponentBase
{
    public GameObject m_unSelectedBg;
    public GameObject m_selectedBg;

    public CombatPetItemCtrl m_itemCtrl;
    public UILabel m_nameLabel;

    public SMDWarPetEquipData m_equipInfo;

    public override void Awake()
    {
        SetAttributes();
    }

    void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        m_unSelectedBg = attrList.m_lstGameObj[0];
        m_selectedBg = attrList.m_lstGameObj[1];
        m_itemCtrl = CheckAndAddComp<CombatPetItemCtrl>(attrList.m_lstGameObj[2]);
        m_nameLabel = attrList.m_lstGameObj[3].GetComponent<UILabel>();

        var eventTrigger = gameObject.GetComponent<UIEventTrigger>();
        eventTrigger.onPress.Add(new EventDelegate(OnPetEquipTableItemPress));
        eventTrigger.onRelease.Add(new EventDelegate(OnPetEquipTableItemRelease));
    }

    /// <summary>
    /// Reads only the selected background; setting it shows exactly one of the two backgrounds.
    /// </summary>
    public bool Selected
    {
        get
        {
            return m_selectedBg.gameObject.activeSelf;
        }

        set
        {
            m_selectedBg.gameObject.SetActive(value);
            m_unSelectedBg.gameObject.SetActive(!value);
        }
    }

    public void OnPetEquipTableItemPress()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        Selected = true;
    }

    public void OnPetEquipTableItemRelease()
    {
        Selected = false;
    }

    public void Init(SMDWarPetEquipData vCItem)
    {
        m_equipInfo = vCItem;
        m_itemCtrl.SetItem(vCItem);
        // Without a table row, the name label keeps its previous text.
        var tgt = DataInstance<Tab_WarPetEquip>.Instance.GetDataById((int)vCItem.TabId);
        if (tgt != null)
            m_nameLabel.text = tgt.Name;
    }
}
