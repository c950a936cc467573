using System.Collections.Generic;
using Games.Item;
using UnityEngine;

/// <summary>
/// The bag window's logic: each time it shows, one BagItem a bag item (a click on it shows the
/// item's tips); button 0 closes it. It keeps the item a second-password request was made for, so
/// the action can go on when the reply comes; the cells follow the bag as items come and go; ShowItem, as the callback of opening the bag, shows
/// the tips of the item passed (an equipment's with its buttons).
/// AttributeList: object 0 the grid, object 1 the BagItem template; button 0 the close button.
/// </summary>
public class UIBagCtrl : ComponentBase
{
    public CItem m_curSelectCitemForLevel2PwdUnLock = null;

    private UIGrid m_Grid;
    private GameObject m_ItemPrefab;
    private readonly List<BagItem> m_Items = new List<BagItem>();

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_Grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_ItemPrefab = attrList.m_lstGameObj[1];
        m_ItemPrefab.SetActive(false);
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_UpdateAutoEquipUIAfterDeletItem, OnItemDeleted);
        CEventManager.Instance.RegisterEvent<CItem>(EEventType.Event_AddItem, OnItemAdded);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SplitItem, Refresh);
        Refresh();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_UpdateAutoEquipUIAfterDeletItem, OnItemDeleted);
        CEventManager.Instance.UnRegisterEvent<CItem>(EEventType.Event_AddItem, OnItemAdded);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SplitItem, Refresh);
    }

    private void OnItemDeleted(bool bParam)
    {
        Refresh();
    }

    private void OnItemAdded(CItem item)
    {
        Refresh();
    }

    /// <summary>One BagItem a bag item, in the bag's order; the rest of the cells are hidden.</summary>
    private void Refresh()
    {
        List<CItem> items = GameManager.gameManager.PlayerDataPool.BackPack.m_Items;
        int shown = 0;
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i] == null || !items[i].IsValid())
            {
                continue;
            }
            if (shown == m_Items.Count)
            {
                GameObject go = NGUITools.AddChild(m_Grid.gameObject, m_ItemPrefab);
                go.name = shown.ToString();
                m_Items.Add(CheckAndAddComp<BagItem>(go));
            }
            BagItem bagItem = m_Items[shown++];
            bagItem.gameObject.SetActive(true);
            bagItem.InitItem();
            bagItem.m_ItemCtrl.ChangeItem(items[i]);
        }
        for (int i = shown; i < m_Items.Count; i++)
        {
            m_Items[i].gameObject.SetActive(false);
        }
        m_Grid.Reposition();
    }

    /// <summary>
    /// The server let the bag's second-password request through: the kept item is sold (a stack
    /// through the count popup, a single item at once), as the tips' sell button asked.
    /// </summary>
    public void OnLevel2PwdPassed()
    {
        CItem item = m_curSelectCitemForLevel2PwdUnLock;
        m_curSelectCitemForLevel2PwdUnLock = null;
        Games.LogicObj.Obj_MainPlayer mainPlayer = ObjManager.Instance.MainPlayer;
        if (item == null || mainPlayer == null)
        {
            return;
        }
        if (item.GetCommonItemTab.MaxStackSize > 1)
        {
            PopBatchUsed.OpenPopBatchUsedUI(item, mainPlayer.SellItem, PopBatchUsed.BatchTipType.Sell);
        }
        else
        {
            mainPlayer.SellItem(item, 1);
        }
    }

    private void OnCloseBtnClick()
    {
        UIManager.CloseUI(UIInfo.UIBag);
    }

    public static void ShowItem(bool bSuccess, object[] param)
    {
        if (!bSuccess || param == null || param.Length == 0)
        {
            return;
        }
        CItem item = param[0] as CItem;
        if (item == null)
        {
            return;
        }
        if (item.IsEquipMent())
        {
            Singleton<TipsManager>.Instance.ShowCommonEquipTips(Vector3.zero, true, item);
        }
        else
        {
            Singleton<TipsManager>.Instance.ShowCommonItemTips(item, false, Vector3.zero);
        }
    }
}
