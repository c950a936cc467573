/*
 * Fills a grid of acquisition-path rows for an item tip and totals the pixel height they take up,
 * which callers read through Height. Awake takes the grid and the row template from the attribute
 * list and creates an empty node under this object. Init then hides rows from an earlier call and
 * drops unused IDs. It fills one row per remaining ID, or a single no-path row, and repositions
 * the grid.
 */
using UnityEngine;

public class GettingPathTipsUILogic : ComponentBase
{
    private UIGrid m_Grid;

    private GameObject m_GetPathItem;

    private Games.Item.CItem m_CItem;

    private GameObject itemRoot01;

    private AttributeList attriList;

    private int m_Height;

    public int Height => m_Height;

    public override void Awake()
    {
        attriList = GetAttrList();
        m_Grid = attriList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_GetPathItem = attriList.m_lstGameObj[1];
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
    }

    public void Init(Shark.Tab_GetPathInfo vData, Games.Item.CItem item)
    {
        // Height starts at 19. Each row adds 46 and each gap between rows adds 3, so three rows
        // give 19 + 3*46 + 2*3 = 163.
        m_Height = 19;
        NGUITools.HideChildren(m_Grid, itemRoot01);
        var newList = GetPathIdList(vData.GetPathInfoIDList);
        if (newList.Count > 0)
        {
            for (var i = 0; i < newList.Count; i++)
            {
                var configData = Shark.DataInstance<Shark.Tab_GetPathBase>.Instance.GetDataById(newList[i]);
                if (configData is null)
                {
                    LogModule.ErrorLog("ID為 " + newList[i] + " 的數據在GetPathBase表中不存在，請檢查配表");
                    // Returns at the first ID missing from GetPathBase: rows already filled stay
                    // and Reposition is not called.
                    return;
                }
                var instance = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_GetPathItem);
                var getPathItem = CheckAndAddComp<GetPathItem>(instance);
                getPathItem.InitItem(configData, item.ItemId, i);
                m_Height += 46;
                if (i != newList.Count - 1)
                {
                    m_Height += 3;
                }
            }
            m_Grid.Reposition();
        }
        else if (vData.NoPathID != -1)
        {
            // Reached only when no usable IDs remain and NoPathID is not -1. The single row adds
            // 46, giving 65.
            var instance = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_GetPathItem);
            var getPathItem = CheckAndAddComp<GetPathItem>(instance);
            getPathItem.InitNoneItem(vData);
            m_Height += 46;
            m_Grid.Reposition();
        }
    }

    /// <summary>
    /// Keeps every entry except -1, in order, so [5, -1, 8] becomes [5, 8].
    /// </summary>
    private System.Collections.Generic.List<int> GetPathIdList(System.Collections.Generic.List<int> vDataList)
    {
        System.Collections.Generic.List<int> newList = new System.Collections.Generic.List<int>();
        for (var i = 0; i < vDataList.Count; i++)
        {
            if (vDataList[i] != -1)
            {
                newList.Add(vDataList[i]);
            }
        }
        return newList;
    }
}
