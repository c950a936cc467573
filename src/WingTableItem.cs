/*
 * Backs one entry in a wing appearance list. Awake binds the item control and marker objects,
 * Selected mirrors the highlight object's active state, and setting State switches which of the
 * current-look label and lock cover are shown.
 */
using UnityEngine;

public class WingTableItem : ComponentBase
{
    /// <summary>
    /// 显示状态
    /// </summary>
    public enum eState
    {
        /// <summary>
        /// 当前显示
        /// </summary>
        CURRENT_SHOW,
        /// <summary>
        /// 可更换显示
        /// </summary>
        CHANGE_SHOW,
        /// <summary>
        /// 未获得
        /// </summary>
        NOT_GET
    }
    public UIItemCtrl m_itemCtrl;
    public GameObject m_lockFace;
    public GameObject m_onShowLabel;
    public GameObject m_unLockableFlag;
    public GameObject m_selected;

    eState m_state;
    public Shark.Tab_WingTransmog m_wtm;

    public override void Awake()
    {
        SetAttributes();
    }

    /// <summary>
    /// Slots 0 to 4 of m_lstGameObj must hold the item, lock cover, current-look label, unlockable
    /// flag and highlight, in that order. Slot 0 gets a UIItemCtrl through CheckAndAddComp.
    /// </summary>
    void SetAttributes()
    {
        AttributeList list = GetAttrList();
        m_itemCtrl = CheckAndAddComp<UIItemCtrl>(list.m_lstGameObj[0], true, null);
        m_lockFace = list.m_lstGameObj[1];
        m_onShowLabel = list.m_lstGameObj[2];
        m_unLockableFlag = list.m_lstGameObj[3];
        m_selected = list.m_lstGameObj[4];
    }

    public int Index { get; set; }

    /// <summary>
    /// 记录显示是否被选中
    /// </summary>
    public bool Selected
    {
        get
        {
            return m_selected.activeSelf;
        }
        set
        {
            m_selected.SetActive(value);
        }
    }

    /// <summary>
    /// 控件显示状态，用于记录显示方案
    /// </summary>
    public eState State
    {
        get
        {
            return this.m_state;
        }
        set
        {
            this.m_state = value;
            // CURRENT_SHOW shows only the label, NOT_GET shows only the lock, and CHANGE_SHOW
            // shows neither. m_unLockableFlag is never touched here, and any other value only
            // stores the state.
            switch (value)
            {
                case eState.CHANGE_SHOW:
                    m_onShowLabel.gameObject.SetActive(false);
                    m_lockFace.gameObject.SetActive(false);
                    break;
                case eState.CURRENT_SHOW:
                    m_onShowLabel.gameObject.SetActive(true);
                    m_lockFace.gameObject.SetActive(false);
                    break;
                case eState.NOT_GET:
                    m_onShowLabel.gameObject.SetActive(false);
                    m_lockFace.gameObject.SetActive(true);
                    break;
                default:
                    break;
            }

        }
    }

}
