/*
 * Rebuilds the member rows when the panel is enabled, and again on each member and team refresh
 * event while it is enabled. The handler is unregistered on disable, so a hidden panel does not
 * rebuild. UpdateList copies and sorts the manager's list, then hides every row under the item
 * root. It takes one row per member through NGUITools.GetChild, fills it, and repositions the
 * grid. Fields are found by child name, so a template without a child just leaves that field
 * unset.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;

/// <summary>
/// 帮会界面的“成员”页：每个成员一行（GuildManager.GetGuildMemList），在线的排在前面、再按职位和
/// 贡献排序，显示名字、等级、职位（Tab_GuildPermission 的名字）、本周贡献与在线状态；
/// Event_GuildRefreshForMemberAndTeam 时重建。
/// AttributeList：物体 0 列表网格，1 行模板（子物体 "Name"、"Level"、"Position"、"Contribute"
/// 标签与 "Online" 标记）；标签 0 成员数。
/// </summary>
public class GuildMemberPanel : GuildTabTypeBase
{
    private UIGrid m_Grid;
    private GameObject m_RowPrefab;
    private UILabel m_CountLabel;
    private GameObject m_ItemRoot;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_Grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_RowPrefab = attrList.m_lstGameObj[1];
        m_CountLabel = attrList.m_lstLabel[0];
        // This empty node is passed with the grid to HideChildren and GetChild on every rebuild.
        m_ItemRoot = UIManager.CreateEmptyNode(gameObject);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_GuildRefreshForMemberAndTeam, UpdateList);
        UpdateList();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_GuildRefreshForMemberAndTeam, UpdateList);
    }

    private void UpdateList()
    {
        if (m_Grid == null || GameManager.gameManager.GuildManager == null)
        {
            return;
        }
        // Sorting a new list keeps the manager's own list in its original order; a null source
        // gives an empty list and a count of 0.
        List<SMDGuildMember> lst = new List<SMDGuildMember>();
        List<SMDGuildMember> src = GameManager.gameManager.GuildManager.GetGuildMemList();
        if (src != null)
        {
            lst.AddRange(src);
        }
        lst.Sort((a, b) =>
        {
            // Online members come first, then higher GuildPosition, then higher weekly
            // contribution. For two online members with positions 2 and 5, the result is 5 - 2 = 3
            // > 0, so the position-5 member comes first. List.Sort is unstable, so full ties have
            // no fixed order.
            if (a.IsOnline != b.IsOnline) return a.IsOnline ? -1 : 1;
            if (a.GuildPosition != b.GuildPosition) return b.GuildPosition - a.GuildPosition;
            return b.ThisWeekContribute - a.ThisWeekContribute;
        });
        // Every row is hidden first, so rows that this pass does not activate stay hidden when the
        // list shrinks.
        NGUITools.HideChildren(m_Grid, m_ItemRoot);
        for (int i = 0; i < lst.Count; i++)
        {
            SMDGuildMember member = lst[i];
            GameObject row = NGUITools.GetChild(m_Grid, m_ItemRoot, m_RowPrefab);
            row.SetActive(true);
            SetRowLabel(row, "Name", member.CharName);
            SetRowLabel(row, "Level", member.CharLevel.ToString());
            // The position text is the permission table row whose id is the member's
            // GuildPosition; a missing row gives an empty label.
            Tab_GuildPermission permission = DataInstance<Tab_GuildPermission>.Instance.GetDataById(member.GuildPosition);
            SetRowLabel(row, "Position", permission != null ? permission.Name : string.Empty);
            SetRowLabel(row, "Contribute", member.ThisWeekContribute.ToString());
            Transform online = row.transform.Find("Online");
            if (online != null)
            {
                online.gameObject.SetActive(member.IsOnline);
            }
        }
        m_Grid.Reposition();
        UIManager.SetLabel(m_CountLabel, lst.Count.ToString());
    }

    /// <summary>
    /// Skips silently when the row has no child of that name.
    /// </summary>
    private void SetRowLabel(GameObject row, string childName, string text)
    {
        Transform child = row.transform.Find(childName);
        if (child != null)
        {
            UIManager.SetLabel(child.GetComponent<UILabel>(), text);
        }
    }
}
