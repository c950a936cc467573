/*
 * Drives the temporary-bag window: on wake it binds its scene references, builds a fixed pool of
 * 20 item slots and fills them from the player's temporary backpack container. The slots are
 * re-filled whenever the tmp-bag update event fires; the handler is registered on enable and
 * removed on disable or destroy. Clicking a filled slot records its index and enables the receive
 * button, which then asks the main player to claim that one item; the other button calls the main
 * player's once-receive method instead. A slot's index is recovered from its object name, so slot
 * creation and the click handler must agree on that naming.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.Item;
using Games.LogicObj;

/* 临时背包
*/
public class UITmpBagCtrl : ComponentBase
{
    /// <summary>
    /// Prefix for slot object names. OnTmpButtonClick splits the name on '_' and parses the second
    /// part, so "Item_7" maps back to list index 7. An extra '_' in the prefix would break that
    /// parse.
    /// </summary>
    private const string ITEMNAME = "Item_";

    private GameObject m_TmpMainBag = null;        //临时背包窗口
    private GameObject m_ItemBG = null;             //底框
    private UIGrid m_Table = null;                  //临时背包物品列表
    private Transform m_TableTr = null;
    private GameObject m_ItemPrefab = null;         //物品预制体

    private UIButton m_ReceiveBtn = null;           //领取按钮
    private UIScrollView m_ScrollView = null;       

    /// <summary>
    /// Slot controllers in creation order. A slot's position here equals the number in its name and
    /// the position of the item it shows in the bag's item list.
    /// </summary>
    private List<UIItemCtrl> m_ItemCtrlList = new List<UIItemCtrl>();
    private int m_TmpItemNum = 0;

    /// <summary>
    /// Looked up on every access, so it can be null; both receive handlers check it before use.
    /// </summary>
    Games.LogicObj.Obj_MainPlayer ObjMP
    {
        get
        {
            return Singleton<ObjManager>.Instance.MainPlayer;
        }
    }

    /// <summary>
    /// Read from the player data pool on each access, so every refresh sees the container's current
    /// contents.
    /// </summary>
    public CItemContainer TmpBag
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.TmpBackPack;
        }
    }

    /// <summary>
    /// 是否有选中
    /// </summary>
    private bool m_IsSelectItem = false;
    /// <summary>
    /// Only meaningful while m_IsSelectItem is true; OnTmpButtonClick sets the two together and
    /// SetAllItemSelectFalse resets both.
    /// </summary>
    private int m_Index = -1;               //记录当前选中的索引
    private GameObject m_OpenBtn = null;    //临时背包打开按钮
    private UICommonTitle m_Title = null;
    /// <summary>
    /// Display bit mask passed to every ChangeItem call. Awake overwrites this default before the
    /// first fill.
    /// </summary>
    private int m_ItemCtrlBitNum = 1048575;      //道具所显示的元素

    //---------------------------------------------------------------------
    #region UTILITY METHODS
    //---------------------------------------------------------------------
    void SetAttributes()
    {
        m_TmpMainBag = transform.Find("TemBag").gameObject;
        m_ItemBG = transform.Find("UICommonTitle7/bg").gameObject;
        // The attribute list is read by position, so its entries must stay in this order: grid,
        // slot prefab, receive button, scroll view, title, receive click target, one-click target.
        AttributeList scp = GetAttrList();
        m_Table = scp.m_lstGameObj[0].GetComponent<UIGrid>();
        m_TableTr = m_Table.transform;
        m_ItemPrefab = scp.m_lstGameObj[1];
        m_ReceiveBtn = scp.m_lstGameObj[2].GetComponent<UIButton>();
        m_ScrollView = scp.m_lstGameObj[3].GetComponent<UIScrollView>();

        m_Title = CheckAndAddComp<UICommonTitle>(scp.m_lstGameObj[4]);
        m_Title.Init(81, true, false, Shark.MONEYTYPE.BIND_GOLD, Shark.MONEYTYPE.BIND_YUANBAO, Shark.MONEYTYPE.YUANBAO);
        
        // The click handlers go on entries 5 and 6. The UIButton from entry 2 is only enabled or
        // disabled by selection.
        UIEventListener.Get(scp.m_lstGameObj[5]).onClick = OnReceiveBtnClick;           //领取按钮事件
        UIEventListener.Get(scp.m_lstGameObj[6]).onClick = OnOnceReceiveBtnClick;       //一键领取按钮事件
    }

    public override void Awake()
    {
        // Order matters. The references must exist before slots are built, and the bit mask must
        // be set before OnEnable fills the slots through UpdateTmpBag.
        SetAttributes();
        m_ItemCtrlBitNum = Utils.GetBitNumOfItemShowTypeList(3601);
        InitItemCtrl();
        OnEnable();
    }

    /// <summary>
    /// 启用时调用
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTmpBagItem, UpdateTmpBag);
        // The immediate refresh shows the current contents without waiting for the next update
        // event.
        UpdateTmpBag();
    }

    /// <summary>
    /// 不启用时调用
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTmpBagItem, UpdateTmpBag);
    }

    public override void OnDestroy()
    {
        // Removes the update handler on destruction in the same way OnDisable does.
        OnDisable();
    }

    #endregion

    //---------------------------------------------------------------------
    #region UI EVENT METHODS
    //---------------------------------------------------------------------
            

    /// <summary>
    /// 创建临时背包格子
    /// </summary>
    void InitItemCtrl()
    {
        UIItemCtrl tmpItemCtrl = null;
        int n = 0;
        //改为一次性创建20个，否则物品过多会导致UIGrid的UpdateList方法消耗过大。
        for (int i = 0; i < 20; ++i) 
        {
            GameObject obj = null;
            // Existing grid children are reused before new ones are instantiated. For example,
            // with 3 children already present, slots 0-2 are reused and slots 3-19 are created
            // from the prefab.
            if (n < m_TableTr.childCount)
            {
                obj = m_TableTr.GetChild(n).gameObject;
            }
            if (obj == null)
            {
                obj = Object.Instantiate(m_ItemPrefab, m_Table.transform) as GameObject;
            }
            n++;
            tmpItemCtrl = CheckAndAddComp<UIItemCtrl>(obj);
            if (tmpItemCtrl != null)
            {
                // Every slot, reused or new, is renamed so that its name carries its list index
                // for the click handler.
                tmpItemCtrl.gameObject.name = ITEMNAME + i.ToString();
                m_ItemCtrlList.Add(tmpItemCtrl);
            }
        }
        // The grid is laid out once here. Later updates change only slot contents, never the slot
        // count.
        m_Table.Reposition();
        m_ScrollView.ResetPosition();
    }

    /// <summary>
    /// 更新临时背包中的物品
    /// </summary>
    void UpdateTmpBag()
    {
        // If the container reports no list, the slots are left exactly as they were.
        List<CItem> itemList = TmpBag.GetList();
        if (itemList == null)
        { 
            return;
        }

        for (int i = 0; i < m_ItemCtrlList.Count; ++i)
        {
            //如果此项为空
            if (i >= TmpBag.ItemList.Count)
            {
                // Slots past the item count are cleared: with 5 items, slots 5-19 get null. A
                // click listener set earlier stays on the slot, which is why OnTmpButtonClick
                // rejects empty slots.
                m_ItemCtrlList[i].ChangeItem(null, m_ItemCtrlBitNum);
                continue;
            }

            // The loop runs over slots, not items, so items beyond the 20th are not shown.
            m_ItemCtrlList[i].ChangeItem(TmpBag.ItemList[i], m_ItemCtrlBitNum);

            UIEventListener.Get(m_ItemCtrlList[i].gameObject).onClick = OnTmpButtonClick;
        }
    }

    /// <summary>
    /// 领取按钮事件
    /// </summary>
    /// <param name="go"></param>
    public void OnReceiveBtnClick(GameObject go)
    {
        // m_IsSelectItem becomes true only after a slot click has set m_Index, so the index read
        // below came from a real slot. Without a selection, a tip is shown instead.
        if (!m_IsSelectItem)
        {
            MessageTipManager.ShowTips(11669);
            return;
        }
        if (ObjMP == null)
        {
            return;
        }
        
        CItem item = m_ItemCtrlList[m_Index].Item;
        if (item == null)
        {
            return;
        }
        // The item is looked up again by guid, so a slot still showing an item that has left the
        // bag sends no request.
        item = TmpBag.GetItemByGuid(item.ItemGuid);
        if (item == null)
        {
            return;
        }
        ObjMP.ReceiveTmpItem(item.ItemId, item.ItemGuid);

        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
    }

    /// <summary>
    /// 一键领取
    /// </summary>
    /// <param name="go"></param>
    public void OnOnceReceiveBtnClick(GameObject go)
    {
        if (ObjMP == null)
        {
            return;
        }
        ObjMP.OnceReceiveTmpItem();

        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
    }

    /// <summary>
    /// 关闭临时背包
    /// </summary>
    public void OnCloseTmpBtnClick()
    {
        UIManager.CloseUI(UIInfo.UITmpBag);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
    }

    /// <summary>
    /// 打开临时背包按钮事件
    /// </summary>
    public void OnOpenTmpBagBtnClick(GameObject go)
    {
        m_OpenBtn = go;
        m_TmpMainBag.SetActive(true);
    }

    /// <summary>
    /// 道具按钮事件
    /// </summary>
    /// <param name="go"></param>
    public void OnTmpButtonClick(GameObject go)
    {
        // The index is parsed from the slot name. For example, "Item_12" splits into "Item" and
        // "12", giving 12. A name without '_' or with a non-numeric suffix is ignored.
        string[] sArray = go.name.Split('_');
        if (sArray.Length < 2)
        {
            return;
        }
        int idx = -1;
        bool b = int.TryParse(sArray[1], out idx);
        if (!b)
        {
            return;
        }
        //判断此物品是否为空
        if (m_ItemCtrlList[idx].Item == null)
        {
            return;
        }
        // All selections are cleared first so that only one slot is highlighted. The receive
        // button, which the clear disabled, is then re-enabled.
        SetAllItemSelectFalse();
        m_ItemCtrlList[idx].SetSelect(true);
        m_Index = idx;

        m_IsSelectItem = true;
        m_ReceiveBtn.isEnabled = true;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
    }

    /// <summary>
    /// 关闭所有格子的选中状态
    /// </summary>
    void SetAllItemSelectFalse()
    {
        // The flag and the index are reset together, so OnReceiveBtnClick shows the tip rather
        // than reading an old slot.
        m_IsSelectItem = false;
        for(int i = 0; i < m_ItemCtrlList.Count; ++ i)
        {
            m_ItemCtrlList[i].SetSelect(false);
        }
        m_Index = -1;
        //禁用领取按钮
        m_ReceiveBtn.isEnabled = false;

    }
    #endregion

    //---------------------------------------------------------------------
    #region PRIVATE METHODS
    //---------------------------------------------------------------------
    private void CheckCloseTmpBagUI()
    {
        // Closes the window when the container has no list or an empty one. Only the empty-list
        // case also fires the guide event, with argument 1.
        List<CItem> itemList = TmpBag.GetList();
        if (itemList == null)
        { 
            UIManager.CloseUI(UIInfo.UITmpBag);               
        }
        else
        {
            if (itemList.Count == 0)
            {
                UIManager.CloseUI(UIInfo.UITmpBag);
                //引导
                CEventManager.Instance.FireEvent<int>(EEventType.Event_FindEventUnit, 1);
            }
        }
    }
    
    #endregion
}
