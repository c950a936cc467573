/*
 * Drives one slot widget that shows one of three looks: empty with an optional add icon, locked,
 * or holding an item with a take-off button. Awake pulls the child objects from the attribute list
 * by fixed index and hooks the take-off button, which sends the slot back to Empty. SetSate
 * switches the children on or off, then records the item and count, showing the count label only
 * when the count exceeds one.
 */
using Games.Item;
using UnityEngine;

public class StarSoulEquipInfo: ComponentBase
{
    public UIItemCtrl m_itemCtrl;
    public GameObject m_emptyItem;
    public GameObject m_lockObj;
    public GameObject m_takeOffBtn;
    /// <summary>
    /// Set to 0 by the Empty and Lock states, and to the num argument by the Item state.
    /// </summary>
    public int m_num = 1;
    private EState m_state;
    public CItem m_CItem;          //记录Item
    public GameObject AddIcon;
    private int m_BitNum;

    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        var attrList = GetAttrList();
        m_itemCtrl = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[0].gameObject);
        m_emptyItem = attrList.m_lstGameObj[1];
        m_lockObj = attrList.m_lstGameObj[2];
        m_takeOffBtn = attrList.m_lstGameObj[3];
        m_takeOffBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(TakeOffBtnOnClick));
        // Show setting passed to ChangeItem whenever an item is placed.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(2005);
    }

    public void TakeOffBtnOnClick()
    {
        SetSate(EState.Empty);
    }


    /// <summary>
    /// Switches the state first, then handles the item whatever the state is. The take-off button
    /// appears only when vCItem is non-null, because the Item case never changes it. A null vCItem,
    /// as sent by TakeOffBtnOnClick, clears m_CItem.
    /// </summary>
    public void SetSate( EState eState ,CItem vCItem = null,int num = 1)
    {
        m_state = eState;
        switch (eState)
        {
            case EState.Empty:
                m_emptyItem.SetActive(true);
                ShowAddIcon(true);
                m_lockObj.SetActive(false);
                m_itemCtrl.gameObject.SetActive(false);
                m_takeOffBtn.SetActive(false);
                m_num = 0;
                break;
            case EState.Lock:
                m_emptyItem.SetActive(false);
                ShowAddIcon(false);
                m_lockObj.SetActive(true);
                m_itemCtrl.gameObject.SetActive(false);
                m_takeOffBtn.SetActive(false);
                m_num = 0;
                break;
            case EState.Item:
                m_emptyItem.SetActive(false);
                ShowAddIcon(false);
                m_lockObj.SetActive(false);
                m_itemCtrl.gameObject.SetActive(true);
                m_num = num;
                break;
        }

        m_CItem = vCItem;
        if (vCItem != null)
        {
            m_itemCtrl.ChangeItem(vCItem,m_BitNum);
            // Hidden here and shown again below only for larger counts: SetSate(Item, item, 3)
            // shows "3", while a count of 1 shows no label.
            m_itemCtrl.m_ItemCount.gameObject.SetActive(false);
            m_takeOffBtn.SetActive(true);
        }

        if (num > 1)
        {
            m_itemCtrl.m_ItemCount.gameObject.SetActive(true);
            m_itemCtrl.m_ItemCount.text = num.ToString();
        }
    }

    public EState GetState()
    {
        return m_state;
    }

    //删除显示中间添加的图标显示
    private void ShowAddIcon(bool bShow)
    {
        if (AddIcon != null)
        {
            AddIcon.SetActive(bShow);
        }
    }


    public enum EState
    {
        Empty,
        Lock,
        Item
    };
}
