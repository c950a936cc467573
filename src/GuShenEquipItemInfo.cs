/*
 * Shows one slot of a compound panel as empty, locked, or holding either an item or a diamond.
 * Awake binds six children from the attribute list by fixed index and hooks the take-off button.
 * SetSate and SetDiaSate each hide the other kind of control, set the empty, lock and take-off
 * objects for the chosen state, and, when given a unit, bind it and route the control's button to
 * its own click handler. Taking off returns the slot to empty and then asks the parent panel to
 * update its rate and resync breathing. SyncBreathing restarts the fade only on empty slots.
 */
using UnityEngine;

public class GuShenEquipItemInfo : ComponentBase
{
    public enum EState
    {
        Empty = 0,       // 空的
        Lock = 1,        // 未解锁
        Item = 2,        // 穿戴了装备的状态
    }

    public GuShenItemCtrl m_itemCtrl;
    public GameObject m_emptyItem;
    public GameObject m_lockObj;
    public GameObject m_takeOffBtn;
    private GuShenDiamondItemCtrl m_DiaCtrl;
    /// <summary>
    /// Written by both SetSate and SetDiaSate; GetState returns it, and SyncBreathing checks it for
    /// Empty.
    /// </summary>
    private EState m_state = EState.Empty;
    public Shark.SMDOldGodItemUnit m_CItem = null;
    public Shark.SMDOldGodDiamondUnit m_DiaItem = null;
    public GuShenEquipCompoundPanel m_parentPanel = null;

    public override void Awake()
    {
        var listTrans = GetAttrList();
        // The attribute list must hold at least six entries in this order: item control, parent
        // panel, empty object, lock object, take-off button, diamond control.
        m_itemCtrl = this.CheckAndAddComp<GuShenItemCtrl>(listTrans.m_lstGameObj[0]);
        m_parentPanel = this.CheckAndAddComp<GuShenEquipCompoundPanel>(listTrans.m_lstGameObj[1]);
        m_emptyItem = listTrans.m_lstGameObj[2];
        m_lockObj = listTrans.m_lstGameObj[3];
        m_takeOffBtn = listTrans.m_lstGameObj[4];
        m_DiaCtrl = this.CheckAndAddComp<GuShenDiamondItemCtrl>(listTrans.m_lstGameObj[5]);
        // Assigning onClick replaces any handler already set on the button.
        UIEventListener.Get(m_takeOffBtn).onClick = TakeOffBtnOnClick;
    }

    public void TakeOffBtnOnClick(GameObject go)
    {
        m_itemCtrl.gameObject.SetActive(false);
        m_DiaCtrl.gameObject.SetActive(false);
        m_emptyItem.SetActive(true);
        // Passing no unit sets m_CItem to null; m_DiaItem keeps its value.
        SetSate(EState.Empty);
        // The parent is called only after this slot's state is already Empty.
        m_parentPanel.UpdateRate();
        m_parentPanel.SyncAllBreathing();
    }

    //只负责UI显示！不负责逻辑！
    public void SetSate(EState eState, Shark.SMDOldGodItemUnit vCItem = null)
    {
        // The diamond control is hidden first, so only the item control can be shown here.
        m_DiaCtrl.gameObject.SetActive(false);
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
            case EState.Item:
                m_emptyItem.SetActive(false);
                m_lockObj.SetActive(false);
                // The Item case leaves the take-off button as it was; it is shown below only when
                // a unit is passed.
                m_itemCtrl.gameObject.SetActive(true);
                break;
        }

        // Assigned even when null, so calling with Empty and no unit clears the stored item.
        m_CItem = vCItem;
        if (vCItem != null)
        {
            //去掉点击出tips的监听
            UIEventListener.Get(m_itemCtrl.gameObject).onClick = null;
            
            m_itemCtrl.ChangeItem(vCItem);
            m_takeOffBtn.SetActive(true);
            var btn = m_itemCtrl.gameObject.GetComponent<UIButton>();
            if (btn != null)
            {
                // Clearing first means repeated calls leave exactly one OnBtnOnClick handler
                // instead of stacking them.
                btn.onClick.Clear();
                btn.onClick.Add(new EventDelegate(m_itemCtrl.OnBtnOnClick));
            }
        }
    }

    //只负责UI显示！不负责逻辑！
    public void SetDiaSate(EState eState, Shark.SMDOldGodDiamondUnit vCItem = null)
    {
        m_itemCtrl.gameObject.SetActive(false);
        m_state = eState;
        switch (eState)
        {
            case EState.Empty:
                m_emptyItem.SetActive(true);
                m_lockObj.SetActive(false);
                m_DiaCtrl.gameObject.SetActive(false);
                m_takeOffBtn.SetActive(false);
                break;
            case EState.Lock:
                m_emptyItem.SetActive(false);
                m_lockObj.SetActive(true);
                m_DiaCtrl.gameObject.SetActive(false);
                m_takeOffBtn.SetActive(false);
                break;
            case EState.Item:
                m_emptyItem.SetActive(false);
                m_lockObj.SetActive(false);
                // Here Item hides the take-off button explicitly, and it reappears below only when
                // a unit is passed.
                m_takeOffBtn.SetActive(false);
                m_DiaCtrl.gameObject.SetActive(true);
                break;
        }

        // Assigned even when null, so SetDiaSate without a unit clears the stored diamond.
        m_DiaItem = vCItem;
        if (vCItem != null)
        {
            //去掉点击出tips的监听
            UIEventListener.Get(m_DiaCtrl.gameObject).onClick = null;

            m_DiaCtrl.ChangeItem(vCItem);
            m_takeOffBtn.SetActive(true);
            var btn = m_DiaCtrl.gameObject.GetComponent<UIButton>();
            if (btn != null)
            {
                btn.onClick.Clear();
                btn.onClick.Add(new EventDelegate(m_DiaCtrl.OnBtnOnClick));
            }
        }
    }

    #region 无Item对象的设置
    //该接口仅仅只可以设置宝石类型
    public void SetDiamItemCtrl(int id)
    {
        // Shows the diamond control and hides the item control before the table lookup.
        SetItemState(false);
        int bindCount = GameManager.gameManager.PlayerDataPool.GuShenData.GetDiamondBindCountById(id, true);
        var diamondData = Shark.DataInstance<Shark.Tab_OldGodDiamondBase>.Instance.GetDataById(id);
        // An id with no diamond table row puts the slot into Lock.
        if (diamondData != null)
        {
            //去掉点击出tips的监听
            UIEventListener.Get(m_DiaCtrl.gameObject).onClick = null;
            // Binds by id only, with no unit, and the button gets SetDefaultButtonClick instead of
            // OnBtnOnClick.
            m_DiaCtrl.ChangeItem(id, false);
            var btn = m_DiaCtrl.gameObject.GetComponent<UIButton>();
            if (btn != null)
            {
                btn.onClick.Clear();
                btn.onClick.Add(new EventDelegate(m_DiaCtrl.SetDefaultButtonClick));
            }
            // Called without a unit, so m_DiaItem becomes null and the take-off button stays
            // hidden.
            SetDiaSate(EState.Item);
        }
        else
        {
            SetDiaSate(EState.Lock);
        }
    }
    #endregion

    /// <summary>
    /// True shows only the item control; false shows only the diamond control.
    /// </summary>
    private void SetItemState(bool bState)
    {
        m_itemCtrl.gameObject.SetActive(bState);
        m_DiaCtrl.gameObject.SetActive(!bState);
    }

    public EState GetState()
    {
        return m_state;
    }

    public void SyncBreathing()
    {
        if (GetState() == EState.Empty)
        {
            // Requires a child named "Sprite" with a TweenAlpha under the empty object. Resetting
            // before playing restarts the fade, so slots synced together fade in step.
            var ta = m_emptyItem.transform.Find("Sprite").GetComponent<TweenAlpha>();
            ta.ResetToBeginning();
            ta.PlayForward();
        }
    }
}
