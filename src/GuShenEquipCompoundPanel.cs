/*
 * Tracks the chosen compound recipe and derives a success rate from the slot components under this
 * object. The recipe id arrives through an event that is registered only while the panel is
 * enabled. On each recipe change the panel re-reads the table row, recalculates the rate and
 * refreshes the breathing hints. Slots are queried fresh on every call, so changes to slot
 * contents only show after UpdateRate and SyncAllBreathing run again.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;

/// <summary>
/// 古神装备合成面板：当前合成配方（Tab_ItemCompoundBase，由 Event_UpdateGuShenEquipCompound 按
/// 配方编号选中），面板下的装备格（GuShenEquipItemInfo），按已放入的装备数算出的成功率，以及空格
/// 上的呼吸提示（格子下名为 "Breathing" 的子物体）。
/// </summary>
public class GuShenEquipCompoundPanel : ComponentBase
{
    private Tab_ItemCompoundBase m_CompoundBase = null;
    private int m_Rate = 0;

    public int Rate { get { return m_Rate; } }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateGuShenEquipCompound, OnCompoundChange);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateGuShenEquipCompound, OnCompoundChange);
    }

    private void OnCompoundChange(int nCompoundId)
    {
        // An unknown id leaves m_CompoundBase null, and UpdateRate then sets the rate to 0.
        m_CompoundBase = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(nCompoundId);
        UpdateRate();
        SyncAllBreathing();
    }

    public Tab_ItemCompoundBase GetGuShenEquipCompoundType()
    {
        return m_CompoundBase;
    }

    private List<GuShenEquipItemInfo> GetSlots()
    {
        return ComponentFactory.Inst.GetComponentsInChildren<GuShenEquipItemInfo>(gameObject, true);
    }

    public bool IsThisEquipInSlot(SMDOldGodItemUnit vItem)
    {
        if (vItem == null)
        {
            return false;
        }
        List<GuShenEquipItemInfo> slots = GetSlots();
        for (int i = 0; i < slots.Count; i++)
        {
            // Pieces are matched by Guid, so a different piece with the same item id does not
            // count as placed.
            if (slots[i].m_CItem != null && slots[i].m_CItem.Guid == vItem.Guid)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 成功率 = 配方基础成功率 × 已放入件数 / 配方所需件数（最多 100）。
    /// </summary>
    public void UpdateRate()
    {
        if (m_CompoundBase == null)
        {
            m_Rate = 0;
            return;
        }
        int nFilled = 0;
        List<GuShenEquipItemInfo> slots = GetSlots();
        for (int i = 0; i < slots.Count; i++)
        {
            if (slots[i].m_CItem != null)
            {
                nFilled++;
            }
        }
        // The required count is the first entry of RequireNumList, or the slot count when that
        // list is empty. Zero or a negative value becomes 1, so the division below never divides
        // by zero.
        int nNeed = m_CompoundBase.RequireNumList.Count > 0 ? m_CompoundBase.RequireNumList[0] : slots.Count;
        if (nNeed <= 0)
        {
            nNeed = 1;
        }
        // Uses integer math. A base rate of 80 with 3 of 4 slots filled gives 80 * 3 / 4 = 60, and
        // the result is capped at 100.
        m_Rate = Mathf.Min(100, m_CompoundBase.Rate * nFilled / nNeed);
    }

    public void SyncAllBreathing()
    {
        List<GuShenEquipItemInfo> slots = GetSlots();
        for (int i = 0; i < slots.Count; i++)
        {
            Transform breathing = slots[i].transform.Find("Breathing");
            if (breathing != null)
            {
                // Breathing shows only on slots that hold neither an equipment piece nor a
                // diamond.
                breathing.gameObject.SetActive(slots[i].m_CItem == null && slots[i].m_DiaItem == null);
            }
        }
    }
}
