/*
 * Shows another player's auction listings from AuctionData.PriceItems in a fixed pool of grid
 * children: list entry i is bound to child i through OtherSaleItem, and children without an entry
 * are hidden. Event_UpdateOtherPlayerSaleItem shows every entry, while
 * Event_UpdateOtherPlayerSellItem and the two tab handlers show only entries in one State. The tab
 * handlers also swap the two selection markers.
 */
using Shark;
using System.Collections.Generic;
using UnityEngine;

public class OtherPlayerSalePanelLogic : ComponentBase
{
    private UIScrollView m_ItemScrollView;

    private UIGrid m_ItemGuid;
    private Transform m_ItemGuidTr;

    private GameObject m_OtherPlayerSaleItemObj;

    private GameObject m_OnSellBtnSelect;
    private GameObject m_OnNoticeSelect;

    private GameObject m_NoTitle;

    /// <summary>
    /// Reads references by fixed index from the attribute list; UpdateOtherPlayerSaleItem and
    /// UpdateSellItem call it again before touching the grid.
    /// </summary>
    void InitInspector()
    {
        AttributeList attrlist = GetAttrList();
        List<GameObject> objlist = attrlist.m_lstGameObj;
        m_ItemScrollView = objlist[0].GetComponent<UIScrollView>();
        m_ItemGuid = objlist[1].GetComponent<UIGrid>();
        m_ItemGuidTr = m_ItemGuid.transform;
        m_OtherPlayerSaleItemObj = objlist[2];

        m_OnSellBtnSelect = objlist[3];
        m_OnNoticeSelect = objlist[4];

        m_NoTitle = objlist[5];
    }

    public override void Awake()
    {
        InitInspector();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateOtherPlayerSaleItem, UpdateOtherPlayerSaleItem);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateOtherPlayerSellItem, UpdateSellItem);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateOtherPlayerSaleItem, UpdateOtherPlayerSaleItem);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateOtherPlayerSellItem, UpdateSellItem);
    }

    /// <summary>
    /// With entries, the grid is shown, child i displays entry i, children past the list end are
    /// hidden, and the grid and scroll view are laid out again; entries beyond the child count are
    /// not shown. An empty list hides the grid and shows m_NoTitle instead.
    /// </summary>
    public void UpdateOtherPlayerSaleItem()           //刷新玩家拍卖行数据
    {
        InitInspector();
        List<SMDAuctionItem> itemList = GameManager.gameManager.AuctionManager.AuctionData.PriceItems;
        if (itemList.Count > 0)
        {
            m_ItemGuid.gameObject.SetActive(true);
            m_NoTitle.SetActive(false);
            for (int i = 0; i < m_ItemGuidTr.childCount; i++)
            {
                if (!CheckListByIndexIsNull(itemList, i))
                {
                    SMDAuctionItem sMDAuctionItem = itemList[i];
                    m_ItemGuidTr.GetChild(i).gameObject.SetActive(true);
                    var tf = m_ItemGuidTr.GetChild(i).gameObject;
                    var saleitem = CheckAndAddComp<OtherSaleItem>(tf);
                    saleitem.SetOtherSaleItemInfo(sMDAuctionItem);
                }
                else
                {
                    m_ItemGuidTr.GetChild(i).gameObject.SetActive(false);
                }
            }
            m_ItemGuid.Reposition();
            m_ItemScrollView.ResetPosition();
        }
        else
        {
            m_ItemGuid.gameObject.SetActive(false);
            m_NoTitle.SetActive(true);
        }           
    }

    /// <summary>
    /// Shows only entries whose State is 1, each in the child at its list index, and hides the
    /// other children. An empty list changes nothing, so previously shown children stay visible.
    /// </summary>
    public void UpdateNoticeItem()
    {
        List<SMDAuctionItem> itemList = GameManager.gameManager.AuctionManager.AuctionData.PriceItems;
        if (itemList.Count > 0)
        {
            for (int i = 0; i < m_ItemGuidTr.childCount; i++)
            {
                if (!CheckListByIndexIsNull(itemList, i))
                {
                    SMDAuctionItem sMDAuctionItem = itemList[i];
                    if (sMDAuctionItem.State == 1)
                    {
                        m_ItemGuidTr.GetChild(i).gameObject.SetActive(true);
                        var tf = m_ItemGuidTr.GetChild(i).gameObject;
                        var saleitem = CheckAndAddComp<OtherSaleItem>(tf);
                        saleitem.SetOtherSaleItemInfo(sMDAuctionItem);
                    }
                    else
                    {
                        m_ItemGuidTr.GetChild(i).gameObject.SetActive(false);
                    }
                }
                else
                {
                    m_ItemGuidTr.GetChild(i).gameObject.SetActive(false);
                }

                m_ItemGuid.Reposition();
                m_ItemScrollView.ResetPosition();
            }
        }
    }

    /// <summary>
    /// Shows only entries whose State is 2, placed the same way as in UpdateNoticeItem.
    /// RepositionNow asks the grid to lay out on its next update; this runs even when the list is
    /// empty.
    /// </summary>
    public void UpdateSellItem()
    {
        InitInspector();
        List<SMDAuctionItem> itemList = GameManager.gameManager.AuctionManager.AuctionData.PriceItems;
        if (itemList.Count > 0)
        {
            for (int i = 0; i < m_ItemGuidTr.childCount; i++)
            {
                if (!CheckListByIndexIsNull(itemList, i))
                {
                    SMDAuctionItem sMDAuctionItem = itemList[i];
                    if (sMDAuctionItem.State == 2)
                    {
                        m_ItemGuidTr.GetChild(i).gameObject.SetActive(true);
                        var tf = m_ItemGuidTr.GetChild(i).gameObject;
                        var saleitem = CheckAndAddComp<OtherSaleItem>(tf);
                        saleitem.SetOtherSaleItemInfo(sMDAuctionItem);
                    }
                    else
                    {
                        m_ItemGuidTr.GetChild(i).gameObject.SetActive(false);
                    }
                }
                else
                {
                    m_ItemGuidTr.GetChild(i).gameObject.SetActive(false);
                }
            }
        }
        m_ItemGuid.RepositionNow = true;
        m_ItemScrollView.ResetPosition();
    }

    /// <summary>
    /// Returns true when vIndex is past the last entry, so with 3 entries index 3 gives true; the
    /// entry itself is not inspected.
    /// </summary>
    public bool CheckListByIndexIsNull(List<SMDAuctionItem> vCheckList, int vIndex)
    {
        if (vIndex > (vCheckList.Count - 1))
        {
            return true;
        }
        return false;
    }

    public void OnSellBtnOnClick()
    {
        // The markers move to the sell tab only when the notice tab is the one marked; the sell
        // view is refreshed either way.
        if (m_OnNoticeSelect.activeSelf && !m_OnSellBtnSelect.activeSelf)
        {
            m_OnSellBtnSelect.SetActive(true);
            m_OnNoticeSelect.SetActive(false);
        }
        UpdateSellItem();
    }

    public void OnNoticeBtnOnclick()
    {
        // Mirror of OnSellBtnOnClick: the markers move to the notice tab only when the sell tab is
        // the one marked, and the notice view is refreshed either way.
        if (!m_OnNoticeSelect.activeSelf && m_OnSellBtnSelect.activeSelf)
        {
            m_OnSellBtnSelect.SetActive(false);
            m_OnNoticeSelect.SetActive(true);
        }
        UpdateNoticeItem();
    }
}
