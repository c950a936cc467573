using System.Collections.Generic;
using Games.Item;
using Shark;

/// <summary>
/// The equipment compound page: which recipe is chosen (compound type, tier, kind, compound
/// row and target item) and the material slots the player fills from the bag. The bag list
/// (SelectEquipListPanel) asks it for the recipe and for the pieces already put in.
/// </summary>
public class EquipCompoundPanel : ComponentBase
{
    /// <summary>Set before the page opens to preselect a recipe (e.g. the class's row, MenPai * 1000); -1 for none.</summary>
    public static int EquipJumpParam = -1;

    private Tab_EquipCompoundType m_EquipCompoundType;
    private int m_PinJie;
    private EquipTypeItem.EEquipType m_EquipType = EquipTypeItem.EEquipType.Normal;
    private Tab_ItemCompoundBase m_ItemCompoundBase;
    private Tab_CommonItem m_TargetCommonItem;

    private readonly List<EquipItemInfo> m_Slots = new List<EquipItemInfo>();

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        if (attrList == null)
        {
            return;
        }
        for (int i = 0; i < attrList.m_lstGameObj.Count; i++)
        {
            m_Slots.Add(CheckAndAddComp<EquipItemInfo>(attrList.m_lstGameObj[i]));
        }
    }

    public Tab_EquipCompoundType GetEquipCompoundType() { return m_EquipCompoundType; }
    public int GetPinJie() { return m_PinJie; }
    public EquipTypeItem.EEquipType GetEquipType() { return m_EquipType; }
    public Tab_ItemCompoundBase GetItemCompoundBase() { return m_ItemCompoundBase; }
    public Tab_CommonItem GetTargetCommonItem() { return m_TargetCommonItem; }

    /// <summary>Whether this bag piece already sits in one of the material slots.</summary>
    public bool IsThisEquipInSlot(CItem vCItem)
    {
        if (vCItem == null)
        {
            return false;
        }
        for (int i = 0; i < m_Slots.Count; i++)
        {
            CItem inSlot = m_Slots[i].m_CItem;
            if (m_Slots[i].GetState() == EquipItemInfo.EState.Item && inSlot != null && inSlot.ItemGuid == vCItem.ItemGuid)
            {
                return true;
            }
        }
        return false;
    }
}
