using System.Collections.Generic;
using UnityEngine;
using Shark;

/// <summary>
/// The main UI's top-right menu: one GameMenuItem per Tab_TopRightMenu row, in ID order, copies of
/// the item template (AttributeList object 1) under the grid (object 0), ten to a line (Index =
/// line * 10 + column, as GameMenuItem's fold tweens read it). The fold button's row (Type -1)
/// folds and unfolds the others itself (Event_OnMenuClose/Open); Event_UpdateTopRightMenu binds the
/// rows again.
/// </summary>
public class TopRightMenuLogic : ComponentBase
{
    private UIGrid m_Grid;
    private GameObject m_ItemPrefab;
    private readonly List<GameMenuItem> m_Items = new List<GameMenuItem>();

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_Grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_ItemPrefab = attrList.m_lstGameObj[1];
        m_ItemPrefab.SetActive(false);
        List<Tab_TopRightMenu> rows = new List<Tab_TopRightMenu>(DataInstance<Tab_TopRightMenu>.Instance.ListData);
        rows.Sort((a, b) => a.ID.CompareTo(b.ID));
        for (int i = 0; i < rows.Count; i++)
        {
            GameObject go = NGUITools.AddChild(m_Grid.gameObject, m_ItemPrefab);
            go.SetActive(true);
            GameMenuItem item = CheckAndAddComp<GameMenuItem>(go);
            item.Index = (i / 10 + 1) * 10 + i % 10;
            item.InitItem(rows[i]);
            m_Items.Add(item);
        }
        m_Grid.Reposition();
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTopRightMenu, UpdateItems);
    }

    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTopRightMenu, UpdateItems);
    }

    private void UpdateItems()
    {
        for (int i = 0; i < m_Items.Count; i++)
        {
            m_Items[i].InitItem(m_Items[i].MenuData);
        }
    }
}
