using UnityEngine;
using Shark;

/// <summary>
/// One row of the quick-change drop-down: a set (Tab_QuickChangeEquip row) with its name and a
/// lock sprite while the set is not unlocked. Equip sets and favourite (collection) sets keep
/// their unlocks apart in SuitEquipData.
/// </summary>
public class DropDownSubBtn : ComponentBase
{
    private UILabel m_NameLabel;
    private GameObject m_LockSp;
    private Tab_QuickChangeEquip m_Data;

    /// <summary>The set is not unlocked yet.</summary>
    public bool bLock { get; private set; }

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_NameLabel = attrList.m_lstLabel[0];
        m_LockSp = attrList.m_lstGameObj[0];
    }

    public void Init(Tab_QuickChangeEquip data)
    {
        m_Data = data;
        if (data != null)
        {
            m_NameLabel.text = data.Name;
        }
        SetLockSpState();
    }

    public int GetDataId()
    {
        return m_Data != null ? m_Data.Id : -1;
    }

    public void SetBtnOnClick(UIEventListener.VoidDelegate onClick, GameObject go)
    {
        UIEventListener.Get(go).onClick = onClick;
    }

    /// <summary>Reads the set's unlock again and shows or hides the lock sprite.</summary>
    public void SetLockSpState()
    {
        if (m_Data == null)
        {
            bLock = true;
        }
        else
        {
            SuitEquipData suitData = GameManager.gameManager.PlayerDataPool.SuitEquipData;
            bool bActive = m_Data.Type == (int)EQuickChangeType.E_QUICK_CHANGE_FAVOURITE_EQUIP
                ? suitData.GetSuitEquipIsActive(m_Data.Id)
                : suitData.GetEquipSuitEquipIsActive(m_Data.Id);
            bLock = !bActive;
        }
        m_LockSp.SetActive(bLock);
    }
}
