using System.Collections.Generic;
using UnityEngine;
using Shark;

/// <summary>
/// The achievements tab of the player screen: every achievement the table shows on the client
/// (ShowAtClient), in class order, each row with its icon, name, description and points.
/// </summary>
public class AchievementPanel : ComponentBase
{
    private UIGrid m_Grid;
    private GameObject m_ItemPrefab;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_Grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_ItemPrefab = attrList.m_lstGameObj[1];
        m_ItemPrefab.SetActive(false);
    }

    public void Init()
    {
        List<Tab_AchievementBase> rows = new List<Tab_AchievementBase>();
        List<Tab_AchievementBase> all = DataInstance<Tab_AchievementBase>.Instance.ListData;
        for (int i = 0; i < all.Count; i++)
        {
            if (all[i].ShowAtClient)
            {
                rows.Add(all[i]);
            }
        }
        rows.Sort((a, b) => a.ClassID != b.ClassID ? a.ClassID.CompareTo(b.ClassID)
            : (a.SubClassID != b.SubClassID ? a.SubClassID.CompareTo(b.SubClassID) : a.ID.CompareTo(b.ID)));

        Transform gridTr = m_Grid.transform;
        for (int i = 0; i < rows.Count; i++)
        {
            GameObject go = i < gridTr.childCount ? gridTr.GetChild(i).gameObject : NGUITools.AddChild(m_Grid.gameObject, m_ItemPrefab);
            go.SetActive(true);
            go.name = rows[i].ID.ToString();
            AttributeList rowAttr = go.GetComponent<AttributeList>();
            if (rowAttr != null && rowAttr.m_lstLabel.Count >= 3 && rowAttr.m_lstSprite.Count >= 1)
            {
                UIManager.SetSprite(rowAttr.m_lstSprite[0], rows[i].Icon);
                UIManager.SetLabel(rowAttr.m_lstLabel[0], rows[i].Name);
                UIManager.SetLabel(rowAttr.m_lstLabel[1], StrDictionary.GetClientDictionaryString(rows[i].StrDictID));
                UIManager.SetLabel(rowAttr.m_lstLabel[2], rows[i].AchievementPoint.ToString());
            }
        }
        for (int i = rows.Count; i < gridTr.childCount; i++)
        {
            gridTr.GetChild(i).gameObject.SetActive(false);
        }
        m_Grid.Reposition();
    }
}
