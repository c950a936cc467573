using System;
using System.Collections.Generic;
using UnityEngine;
using Shark;

/// <summary>
/// A festival shop page: its opening window and the entries the server lists for it, one
/// FestivalShopItem a row. The same page type serves several shops; InitShop says which
/// (activity type, buy-counter mission data, window, entry list).
/// </summary>
public class FestivalShopLogic : ComponentBase
{
    private UIGrid m_Grid;
    private GameObject m_ItemPrefab;
    private UILabel m_TimeLabel;

    private ETriggerActivityype m_Type;
    private EMissionDataId m_MissionDataId;
    private DateTime m_Start;
    private DateTime m_End;
    private List<FestivalShopItemInfo> m_ShopInfo = new List<FestivalShopItemInfo>();

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_Grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_ItemPrefab = attrList.m_lstGameObj[1];
        m_ItemPrefab.SetActive(false);
        m_TimeLabel = attrList.m_lstLabel[0];
    }

    public override void OnEnable()
    {
        Refresh();
    }

    public void InitShop(ETriggerActivityype type, EMissionDataId missionDataId, DateTime start, DateTime end, List<FestivalShopItemInfo> shopInfo)
    {
        m_Type = type;
        m_MissionDataId = missionDataId;
        m_Start = start;
        m_End = end;
        m_ShopInfo = shopInfo ?? new List<FestivalShopItemInfo>();
        Refresh();
    }

    /// <summary>Rebuilds the rows (reusing the grid's children) and the window label.</summary>
    public void Refresh()
    {
        if (m_Grid == null)
        {
            return;
        }
        m_TimeLabel.text = m_Start.ToString("yyyy-MM-dd HH:mm") + " - " + m_End.ToString("yyyy-MM-dd HH:mm");
        Transform gridTr = m_Grid.transform;
        for (int i = 0; i < m_ShopInfo.Count; i++)
        {
            GameObject go = i < gridTr.childCount ? gridTr.GetChild(i).gameObject : NGUITools.AddChild(m_Grid.gameObject, m_ItemPrefab);
            go.SetActive(true);
            FestivalShopItem item = CheckAndAddComp<FestivalShopItem>(go);
            item.InitItem(m_ShopInfo[i], m_Type, m_MissionDataId);
        }
        for (int i = m_ShopInfo.Count; i < gridTr.childCount; i++)
        {
            gridTr.GetChild(i).gameObject.SetActive(false);
        }
        m_Grid.Reposition();
    }
}
