using System.Collections.Generic;
using UnityEngine;
using Shark;

/// <summary>
/// The main UI's bottom-right function menu: one BottomRightMenuItem per Tab_BottomRightMenu
/// row that its item opens, in columns by Area and in SortId order within a column. The menu button opens and
/// closes it (the items play their show or hide tweens); flying and the world-boss view close it.
/// </summary>
public class BottomRightMenuLogic : ComponentBase
{
    private UIGrid m_Grid;
    private GameObject m_ItemPrefab;
    private readonly List<BottomRightMenuItem> m_Items = new List<BottomRightMenuItem>();
    private bool m_bOpen = false;

    public bool IsOpen { get { return m_bOpen; } }

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_Grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_ItemPrefab = attrList.m_lstGameObj[1];
        m_ItemPrefab.SetActive(false);
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnMenuBtnClick));
        BuildItems();
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseBottomRightMenuByWorldBoss, CloseMenu);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseBottomRightMenuByFly, CloseMenu);
    }

    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseBottomRightMenuByWorldBoss, CloseMenu);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseBottomRightMenuByFly, CloseMenu);
    }

    private void BuildItems()
    {
        List<Tab_BottomRightMenu> rows = new List<Tab_BottomRightMenu>(DataInstance<Tab_BottomRightMenu>.Instance.ListData);
        rows.Sort((a, b) => a.Area != b.Area ? a.Area.CompareTo(b.Area) : a.SortId.CompareTo(b.SortId));
        int column = -1;
        int lastArea = int.MinValue;
        int indexInColumn = 0;
        for (int i = 0; i < rows.Count; i++)
        {
            // Rows 20 (灵宝) and 38 (天命) are the function menu's (FunctionMenuItem opens them);
            // BottomRightMenuItem.MenuBtnOnClick has no case for them, so they make no entry here.
            if (rows[i].ID == 20 || rows[i].ID == 38)
            {
                continue;
            }
            if (rows[i].Area != lastArea)
            {
                lastArea = rows[i].Area;
                column++;
                indexInColumn = 0;
            }
            GameObject go = NGUITools.AddChild(m_Grid.gameObject, m_ItemPrefab);
            go.SetActive(m_bOpen);
            BottomRightMenuItem item = CheckAndAddComp<BottomRightMenuItem>(go);
            item.InitItem(rows[i], indexInColumn++, column);
            m_Items.Add(item);
        }
        m_Grid.Reposition();
    }

    private void OnMenuBtnClick()
    {
        if (m_bOpen)
        {
            CloseMenu();
        }
        else
        {
            OpenMenu();
        }
    }

    public void OpenMenu()
    {
        m_bOpen = true;
        for (int i = 0; i < m_Items.Count; i++)
        {
            m_Items[i].gameObject.SetActive(true);
            m_Items[i].PlayShowTween();
        }
    }

    public void CloseMenu()
    {
        if (!m_bOpen)
        {
            return;
        }
        m_bOpen = false;
        for (int i = 0; i < m_Items.Count; i++)
        {
            m_Items[i].PlayHideTween();
        }
    }
}
