/*
 * Drives one slot of the pet equipment compound panel, switching its visuals between empty, locked
 * and holding an equip. SetSate is the single place that toggles the child objects and stores the
 * slot's SMDShenShouItem. The take-off button and the selection list both call it, then ask the
 * parent panel to recompute the rate and restart the breathing fade on empty slots. Awake must run
 * first, because it fills every field from the attribute list by fixed index.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using Shark;

public class PetEquipItemInfo : ComponentBase
{
    public enum EState
    {
        Empty,
        Lock,
        Item,
    }
    public ShenShouItemCtrl m_itemCtrl;
    public GameObject m_emptyItem;
    public GameObject m_lockObj;
    public GameObject m_takeOffBtn;
    /// <summary>
    /// Starts as Empty, the enum's zero value, until SetSate is first called.
    /// </summary>
    EState m_state;
    public SMDShenShouItem m_CItem = null;
    public PetEquipCompoundPanel m_parentPanel;
    /// <summary>
    /// Attribute list order is fixed: 0 item control, 1 empty visual, 2 lock, 3 take-off button, 4
    /// parent panel.
    /// </summary>
    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_itemCtrl = CheckAndAddComp<ShenShouItemCtrl>(attrList.m_lstGameObj[0], true);
        m_emptyItem = attrList.m_lstGameObj[1];
        m_lockObj = attrList.m_lstGameObj[2];
        m_takeOffBtn = attrList.m_lstGameObj[3];
        m_parentPanel = CheckAndAddComp<PetEquipCompoundPanel>(attrList.m_lstGameObj[4], true);
        UIEventListener.Get(m_takeOffBtn).onClick = TakeOffBtnOnClick;
    }

    public void TakeOffBtnOnClick(GameObject go)
    {
        m_itemCtrl.gameObject.SetActive(false);
        m_emptyItem.SetActive(true);
        // Called without an item, so m_CItem is cleared to null as well.
        SetSate(EState.Empty);
        // The parent refreshes only after the slot is already empty.
        m_parentPanel.UpdateRate();
        m_parentPanel.SyncAllBreathing();
    }

    public void SetSate(EState eState, SMDShenShouItem vCItem = null)
    {
        m_state = eState;
        switch (eState)
        {
            case EState.Empty:
                m_emptyItem.SetActive(true);
                m_lockObj.SetActive(false);
                m_itemCtrl.gameObject.SetActive(false);
                m_takeOffBtn.SetActive(false);
                break;
            case EState.Lock:
                m_emptyItem.SetActive(false);
                m_lockObj.SetActive(true);
                m_itemCtrl.gameObject.SetActive(false);
                m_takeOffBtn.SetActive(false);
                break;
            // Item state leaves the take-off button alone; it is shown below only when an item is
            // passed.
            case EState.Item:
                m_emptyItem.SetActive(false);
                m_lockObj.SetActive(false);
                m_itemCtrl.gameObject.SetActive(true);
                break;
            default: break;
        }

        // Overwritten on every call, so an Empty or Lock call without an item drops the stored
        // equip.
        m_CItem = vCItem;
        if (vCItem != null)
        {
            m_itemCtrl.SetItem(vCItem);
            m_takeOffBtn.SetActive(true);
        }
    }

    public EState GetState()
    {
        return m_state;
    }

    /// <summary>
    /// 同步空位的呼吸效果
    /// </summary>
    public void SyncBreathing()
    {
        // Only empty slots restart their fade; rewinding before playing makes several slots called
        // together pulse in step.
        if (GetState() == EState.Empty)
        {
            // Expects a child named "Sprite" carrying a TweenAlpha under the empty visual.
            var ta = m_emptyItem.transform.Find("Sprite").GetComponent<TweenAlpha>();
            ta.ResetToBeginning();
            ta.PlayForward();
        }
    }
}
