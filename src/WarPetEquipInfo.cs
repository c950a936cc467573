/*
 * A single war-pet equipment slot that switches its child objects between three looks: empty,
 * locked, or holding an item. SetSate is the only place the state, the shown item and the stored
 * count change. The take-off button returns the slot to Empty and drops its item.
 */
using UnityEngine;
using Games.Item;
using Shark;

public class WarPetEquipInfo : ComponentBase
{
    public UIItemCtrl m_itemCtrl;//道具
    public GameObject m_emptyItem;//空图标
    public GameObject m_lockObj;//锁
    public GameObject m_takeOffBtn;//卸下按钮
    /// <summary>
    /// Count held by the slot; Empty and Lock set it to 0, and Item sets the num passed to SetSate.
    /// </summary>
    public int m_num = 1;

    private EState m_state = EState.Empty;//状态
    public CItem m_CItem;//道具信息


    public enum EState
    {
        Empty = 0,//没有
        Lock = 1,//未解锁
        Item = 2,//有
    }
    public GameObject AddIcon;
    private int m_BitNum;

    public override void Awake()
    {
        SetAttributes();
    }

    void SetAttributes()
    {
        AttributeList tAttrlist = GetAttrList();
        m_itemCtrl = this.CheckAndAddComp<UIItemCtrl>(tAttrlist.m_lstGameObj[0].gameObject);//道具ctrl
        m_emptyItem = tAttrlist.m_lstGameObj[1];//空载图
        m_lockObj = tAttrlist.m_lstGameObj[2];//锁
        m_takeOffBtn = tAttrlist.m_lstGameObj[3];//卸下载
        m_takeOffBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(TakeOffBtnOnClick));
        // Display-type bits passed to ChangeItem when an item is shown.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(14000);
    }

    /// <summary>
    /// 卸下按钮
    /// </summary>
    public void TakeOffBtnOnClick()
    {
        SetSate(EState.Empty);
    }

    /// <summary>
    /// Sets the visible objects for the state, then stores vCItem whatever the state. A non-null
    /// item is drawn with its count hidden and the take-off button shown. A num above 1 then turns
    /// the count label back on with that number, e.g. num 3 shows "3". Item state with a null item
    /// leaves the take-off button as it was.
    /// </summary>
    public void SetSate(EState eState, CItem vCItem = null, int num = 1)//设置当前状态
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
        // Passing no item, as TakeOffBtnOnClick does, clears the stored item.
        m_CItem = vCItem;
        if (vCItem != null)
        {
            m_itemCtrl.ChangeItem(vCItem, m_BitNum);
            m_itemCtrl.m_ItemCount.gameObject.SetActive(false);
            m_takeOffBtn.SetActive(true);
        }
        if(num > 1)
        {
            m_itemCtrl.m_ItemCount.gameObject.SetActive(true);
            m_itemCtrl.m_ItemCount.text = num.ToString();
        }
    }

    public EState GetState()//状态
    {
        return m_state;
    }

    void ShowAddIcon(bool bShow)
    {
        if (AddIcon != null)
        {
            AddIcon.SetActive(bShow);
        }
    }
}
