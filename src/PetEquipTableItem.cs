/*
 * List row that shows one SMDShenShouItem with its name and highlights while pressed. Init binds
 * the item to the item control and looks up the display name by the item's Id. The press handler
 * plays a click sound and selects the row; release deselects it, so the highlight lasts only while
 * held.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using Shark;
public class PetEquipTableItem : ComponentBase
{
    /// <summary>
    /// 未选中时的背景图
    /// </summary>
    public GameObject m_unSelectedBg;
    /// <summary>
    /// 选中时的背景图
    /// </summary>
    public GameObject m_selectedBg;
    public ShenShouItemCtrl m_itemCtrl;
    public UILabel m_nameLabel;
    /// <summary>
    /// 装备
    /// </summary>
    public SMDShenShouItem m_equipInfo;
    public override void Awake()
    {
        SetAttributes();
    }

    /// <summary>
    /// Attribute list order: 0 unselected background, 1 selected background, 2 item control, 3 name
    /// label.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        m_unSelectedBg = attrList.m_lstGameObj[0];
        m_selectedBg = attrList.m_lstGameObj[1];
        m_itemCtrl = CheckAndAddComp<ShenShouItemCtrl>(attrList.m_lstGameObj[2], true);
        m_nameLabel = attrList.m_lstGameObj[3].GetComponent<UILabel>();

        // Assumes a UIEventTrigger on this same object; press and release handlers are added to
        // its lists.
        UIEventTrigger viewport = gameObject.GetComponent<UIEventTrigger>();
        viewport.onPress.Add(new EventDelegate(OnPetEquipTableItemPress));
        viewport.onRelease.Add(new EventDelegate(OnPetEquipTableItemRelease));
    }

    /// <summary>
    /// Reads the selected background's active flag, so it matches the visible state.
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
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        Selected = true;
    }

    public void OnPetEquipTableItemRelease()
    {
        Selected = false;
    }

    public void Init(SMDShenShouItem vCItem)
    {
        m_equipInfo = vCItem;
        m_itemCtrl.SetItem(vCItem);
        // When no table row exists for the Id, the label keeps whatever text it had before.
        Tab_ShenShouEquipBase shenShouEquipBase = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(vCItem.Id);
        if (shenShouEquipBase != null)
            m_nameLabel.text = shenShouEquipBase.Name;
    }
}
