/*
 * Lists warehouse prizes in a wrapping scroll view. Awake binds the widgets and sets up
 * ItemWrapScrollViewContent with 100 slots 87 units apart and 30 instantiated cells, then fills
 * those cells. OnGotoBack, handed to the wrap content, binds a cell to its real index in the
 * player's JubaoData warehouse list, or resets it past the list's end. Enabling and the
 * Event_UpdateJWarehouseList event reset the scroll position to 0. Clicking a cell opens item or
 * equipment tips with a get-out button, and the get-all button sends one lottery request.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shark;
using Games.Item;


public class JuBaoWarehouseLogic : ComponentBase
{
    UIScrollView m_Scroll = null;
    UIGrid m_Grid = null;
    GameObject m_Item = null;
    UIButton m_GetAllBtn = null;

    private JuBaoData mJuBaoData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.JubaoData;
        }
    }

    // 装备格子间隔
    private int nItemSize = 87;
    /// <summary>
    /// Slot count given to the wrap content; OnGotoBack ignores indices outside 0 to 99.
    /// </summary>
    private int nTotleCount = 100;
    /// <summary>
    /// Number of cell objects instantiated.
    /// </summary>
    private int nActualCount = 30;
    GameObject WrapSVContentObj;
    ItemWrapScrollViewContent WrapSVContent;

    public override void Awake()
    {
        InitSpector();

        InitLoopItemList();

        OnEnable();
    }

    public override void OnEnable()
    {
        Reposition();

        // Registered on enable and removed on disable, so list updates arriving while hidden are
        // not handled.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateJWarehouseList, Reposition);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateJWarehouseList, Reposition);
    }

    public override void OnDestroy()
    {
        // Calls OnDisable so the list event is unregistered on destroy as well.
        OnDisable();
    }

    private void InitSpector()
    {
        AttributeList attr = GetAttrList();
        m_Scroll = attr.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_Grid = attr.m_lstGameObj[1].GetComponent<UIGrid>();
        m_Item = attr.m_lstGameObj[2];
        m_GetAllBtn = attr.m_lstGameObj[3].GetComponent<UIButton>();
        m_GetAllBtn.onClick.Add(new EventDelegate(GetAllBtnOnClick));
        // The grid object also hosts the wrap content component.
        WrapSVContentObj = attr.m_lstGameObj[1];
    }

    private void GetAllBtnOnClick()
    {
        CG_JuBaoFuDaiLottery_Ask ask = new CG_JuBaoFuDaiLottery_Ask();
        ask.Action = (int)JUBAOLOTTERY.JUBAOLOTTERY_ACTION_GETALLPRIZE;
        ask.Param = -1;
        NetworkSystem.Instance.SendMessage(ask);
    }
    public void onItemOnClick(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        // The JuBaoWarehouseItem is looked up, or added, on the clicked object's parent.
        JuBaoWarehouseItem curCtl = CheckAndAddComp<JuBaoWarehouseItem>(vObj.transform.parent.gameObject);
        // Converts the cell position into the first UIRoot's space, then shifts it by half the
        // widget width less 85 and by half its height to place the tip.
        Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(curCtl.transform.position);
        pos.x += vObj.GetComponent<UIWidget>().width / 2 - 85;
        pos.y += vObj.GetComponent<UIWidget>().height / 2;

        CItem childItem = curCtl.m_ItemCtrl.Item;

        Tab_EquipAttr info = DataInstance<Tab_EquipAttr>.Instance.GetDataById(childItem.ItemId);
        if (info == null)//表示不是装备
        {
            List<WarehouseBtnType> btnType = new List<WarehouseBtnType>();
            btnType.Add(WarehouseBtnType.ID_FuDaiWarehouse_GetOut);
            Singleton<TipsManager>.Instance.ShowCommonItemTips(childItem, false, pos, true, false, true, btnType, null);
        }
        else
        {
            List<WarehouseBtnType> btnType = new List<WarehouseBtnType>();
            btnType.Add(WarehouseBtnType.ID_FuDaiWarehouse_GetOut);
            Singleton<TipsManager>.Instance.ShowCommonEquipTips(pos, false, childItem, true, true, btnType, null);
        }
    }


    private void InitLoopItemList()
    {
        WrapSVContent = CheckAndAddComp<ItemWrapScrollViewContent>(WrapSVContentObj);

        WrapSVContent.Init(nItemSize, nTotleCount, nActualCount, OnGotoBack, OnGotoBack, -1, false, 0);

        // Cells are created after Init so that they can be parented under the wrap content.
        CreateItemObj(nActualCount);
    }

    private void CreateItemObj(int nCount)
    {
        // The list is read once; cells past its end are reset to empty.
        List<SMDLotteryPrizeItem> list = mJuBaoData.WarehouseItemList();
        for (int i = 0; i < nCount; ++i)
        {
            GameObject obj = GameObject.Instantiate<GameObject>(m_Item);
            obj.name = "" + i;
            if (!obj.activeSelf)
            {
                obj.gameObject.SetActive(true);
            }
            // After reparenting, the local transform is reset so every cell starts at the origin
            // with unit scale before CalChild.
            obj.transform.parent = WrapSVContent.transform;
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localRotation = Quaternion.identity;
            obj.transform.localScale = Vector3.one;

            JuBaoWarehouseItem itemCtrl = CheckAndAddComp<JuBaoWarehouseItem>(obj);
            if (i < list.Count)
                itemCtrl.Init(list[i], i, onItemOnClick);
            else
                itemCtrl.Reset();
        }

        WrapSVContent.CalChild(WrapSVContent.transform);
    }
    private List<SMDLotteryPrizeItem> ComItem
    {
        get
        {
            return mJuBaoData.WarehouseItemList();
        }
    }

    private void OnGotoBack(int nRealIndex, GameObject go)
    {
        if (nRealIndex < 0 || nRealIndex >= nTotleCount) // 100
        {
            return;
        }

        if (!go.activeSelf)
        {
            go.SetActive(true);
        }

        JuBaoWarehouseItem itemCtrl = CheckAndAddComp<JuBaoWarehouseItem>(go);
        if (itemCtrl == null)
            return;

        // ComItem re-reads the warehouse list on each access, so the bounds check and the lookup
        // both see current data.
        if (nRealIndex < ComItem.Count)
        {
            itemCtrl.Init(ComItem[nRealIndex], nRealIndex, onItemOnClick);
        }
        else
        {
            itemCtrl.Reset();
        }
    }

    private void Reposition()
    {
        WrapSVContent.ResetPosition(0);
    }

}
