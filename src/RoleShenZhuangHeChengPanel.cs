using System.Collections.Generic;
using Games.Item;
using Shark;
using UnityEngine;

/// <summary>
/// Logic of the ShenZhuang (divine equipment) compound panel: the compound chosen (kind, grade,
/// equipment type, its compound rows and target item) and the equipment put into the slots.
/// EquipJumpParam is the compound to open at, set before the panel opens.
/// </summary>
public class RoleShenZhuangHeChengPanel : ComponentBase
{
    public static int EquipJumpParam = -1;

    public Tab_EquipCompoundTypeShenZhuang m_CompoundType = null;
    public int m_PinJie = 0;
    public ShenZhuangEquipTypeItem.EEquipType m_EquipType;
    public Tab_ItemCompoundBase m_ItemCompoundBase = null;
    public Tab_ItemStepUpBase m_ItemStepUpBase = null;
    public Tab_CommonItem m_TargetCommonItem = null;
    public List<CItem> m_SlotEquips = new List<CItem>();

    public Tab_EquipCompoundTypeShenZhuang GetEquipCompoundType() { return m_CompoundType; }
    public int GetPinJie() { return m_PinJie; }
    public ShenZhuangEquipTypeItem.EEquipType GetEquipType() { return m_EquipType; }
    public Tab_ItemCompoundBase GetItemCompoundBase() { return m_ItemCompoundBase; }
    public Tab_ItemStepUpBase GetItemCompoundType() { return m_ItemStepUpBase; }
    public Tab_CommonItem GetTargetCommonItem() { return m_TargetCommonItem; }

    public bool IsThisEquipInSlot(CItem item)
    {
        for (int i = 0; i < m_SlotEquips.Count; i++)
        {
            if (m_SlotEquips[i] != null && item != null && m_SlotEquips[i].ItemGuid == item.ItemGuid)
            {
                return true;
            }
        }
        return false;
    }
}
