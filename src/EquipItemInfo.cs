/*
 * Shows one slot in one of three states and keeps its held item in step with that state. Awake
 * reads four objects from the attribute list by fixed index and wires the take-off button. SetSate
 * then activates exactly one of the empty, lock and item objects, keeps the item only in the Item
 * state and refreshes the item control with it. Clicking take-off simply returns the slot to
 * Empty.
 */
using Games.Item;
using UnityEngine;

/// <summary>
/// One material slot of the equipment compound: empty (with an add icon), locked, or holding
/// an equipment piece with a take-off button.
/// </summary>
public class EquipItemInfo : ComponentBase
{
    public enum EState
    {
        Empty,
        Lock,
        Item
    };

    public UIItemCtrl m_itemCtrl;
    public GameObject m_emptyItem;
    public GameObject m_lockObj;
    public GameObject m_takeOffBtn;
    public CItem m_CItem;
    private EState m_state = EState.Empty;
    private int m_BitNum;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        // Order matters: index 0 is the item control, 1 the empty marker, 2 the lock and 3 the
        // take-off button, so the list needs at least four entries.
        m_itemCtrl = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[0]);
        m_emptyItem = attrList.m_lstGameObj[1];
        m_lockObj = attrList.m_lstGameObj[2];
        m_takeOffBtn = attrList.m_lstGameObj[3];
        m_takeOffBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(TakeOffBtnOnClick));
        // Computed once here and passed to ChangeItem on every refill of the slot.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(2005);
    }

    public void TakeOffBtnOnClick()
    {
        SetSate(EState.Empty);
    }

    public void SetSate(EState eState, CItem vCItem = null)
    {
        m_state = eState;
        m_emptyItem.SetActive(eState == EState.Empty);
        m_lockObj.SetActive(eState == EState.Lock);
        m_itemCtrl.gameObject.SetActive(eState == EState.Item);
        // An item passed with Empty or Lock is dropped, so a slot holds an item only while in the
        // Item state.
        m_CItem = eState == EState.Item ? vCItem : null;
        m_takeOffBtn.SetActive(m_CItem != null);
        if (m_CItem != null)
        {
            m_itemCtrl.ChangeItem(m_CItem, m_BitNum);
        }
    }

    public EState GetState()
    {
        return m_state;
    }
}
