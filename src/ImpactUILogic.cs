/*
 * Awake caches the grid and template, subscribes one rebuild method to three impact events and
 * builds the bar once. OnDestroy removes the same three subscriptions, so rebuilds stop once the
 * object is gone. Every rebuild hides all cells, then draws one cell per entry in
 * PlayerData.ClientImpactInfo, in list order.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;
using Games.ImpactModle;

/// <summary>
/// 主角头像下的状态（Buff）栏：每个客户端状态（PlayerData.ClientImpactInfo）一格，显示
/// Tab_Impact 的名字；状态增删（Event_AddImpact / Event_DeleteImpact / Event_UpdateImpactList）
/// 时重建。AttributeList：物体 0 网格，1 状态格模板（子物体 "Name" 为名字标签）。
/// </summary>
public class ImpactUILogic : ComponentBase
{
    private UIGrid m_Grid;
    private GameObject m_ItemPrefab;
    private GameObject m_ItemRoot;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_Grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_ItemPrefab = attrList.m_lstGameObj[1];
        // Cells are placed under this empty node, which both NGUITools calls take as their parent.
        m_ItemRoot = UIManager.CreateEmptyNode(gameObject);
        CEventManager.Instance.RegisterEvent(EEventType.Event_AddImpact, UpdateImpactList);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DeleteImpact, UpdateImpactList);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateImpactList, UpdateImpactList);
        // Builds the bar right away, because the events only report later changes.
        UpdateImpactList();
    }

    public override void OnDestroy()
    {
        // Each UnRegisterEvent matches a RegisterEvent in Awake with the same handler.
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_AddImpact, UpdateImpactList);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DeleteImpact, UpdateImpactList);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateImpactList, UpdateImpactList);
    }

    private void UpdateImpactList()
    {
        // Guards a call that arrives when Awake found no UIGrid on the object.
        if (m_Grid == null)
        {
            return;
        }
        NGUITools.HideChildren(m_Grid, m_ItemRoot);
        List<ClientImpactInfo> lstImpact = GameManager.gameManager.PlayerDataPool.ClientImpactInfo;
        // A null list gives an empty bar instead of an exception.
        for (int i = 0; lstImpact != null && i < lstImpact.Count; i++)
        {
            GameObject obj = NGUITools.GetChild(m_Grid, m_ItemRoot, m_ItemPrefab);
            // Reactivated on purpose, because HideChildren above may have hidden a cell that is
            // reused here.
            obj.SetActive(true);
            Tab_Impact tab = DataInstance<Tab_Impact>.Instance.GetDataById(lstImpact[i].ImpactId);
            Transform nameTrans = obj.transform.Find("Name");
            if (nameTrans != null)
            {
                // When Tab_Impact has no row, the cell shows the raw ImpactId instead of a name.
                UIManager.SetLabel(nameTrans.GetComponent<UILabel>(), tab != null ? tab.Name : lstImpact[i].ImpactId.ToString());
            }
        }
        // Called after every cell is placed, so the grid lays them out once.
        m_Grid.Reposition();
    }
}
