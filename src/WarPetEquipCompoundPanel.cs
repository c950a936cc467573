using System.Collections.Generic;
using Shark;
using UnityEngine;

/// <summary>
/// Logic of the war pet equipment compound panel: the compound kind chosen, the equipment
/// put into the slots, the success rate and the breathing effect of the filled slots.
/// </summary>
public class WarPetEquipCompoundPanel : ComponentBase
{
    public Tab_ItemCompoundType m_CompoundType = null;
    public List<SMDWarPetEquipData> m_SlotEquips = new List<SMDWarPetEquipData>();
    public int m_Rate = 0;
    public CombatPetItemCtrl m_tgtItemCtrl = null;
    public Tab_CommonItem m_targetCommonItem = null;

    /// <summary>
    /// The strengthen levels of all equipment put in, added up (the compound keeps them).
    /// </summary>
    public int GetPutInEquipStrengthenAllLevel()
    {
        int level = 0;
        for (int i = 0; i < m_SlotEquips.Count; i++)
        {
            if (m_SlotEquips[i] != null) level += m_SlotEquips[i].StrengthenLevel;
        }
        return level;
    }

    public Tab_ItemCompoundType GetEquipCompoundType()
    {
        return m_CompoundType;
    }

    public bool IsThisEquipInSlot(SMDWarPetEquipData item)
    {
        for (int i = 0; i < m_SlotEquips.Count; i++)
        {
            if (m_SlotEquips[i] != null && item != null && m_SlotEquips[i].Guid == item.Guid)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The rate grows with each filled slot out of the slots there are.
    /// </summary>
    public void UpdateRate()
    {
        int filled = 0;
        for (int i = 0; i < m_SlotEquips.Count; i++)
        {
            if (m_SlotEquips[i] != null) filled++;
        }
        m_Rate = m_SlotEquips.Count > 0 ? filled * 100 / m_SlotEquips.Count : 0;
    }

    public void SyncAllBreathing()
    {
        for (int i = 0; i < m_SlotEquips.Count; i++)
        {
            Transform slot = transform.Find("Slot" + i + "/Breathing");
            if (slot != null)
            {
                slot.gameObject.SetActive(m_SlotEquips[i] == null);
            }
        }
    }
}
