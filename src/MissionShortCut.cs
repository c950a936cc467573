using System.Collections.Generic;
using GfxModule.Missions;
using Shark;
using UnityEngine;

/// <summary>
/// The mission list of the main UI: one MissionShortCutItem a mission of the player, the help
/// marker, which mission is selected, and the highlighted missions already clicked. The rows are
/// copies of the row template (AttributeList object 0) under the grid, made again whenever the
/// mission list changes. With m_bNeedReposition set the list is laid out again on the next update.
/// </summary>
public class MissionShortCut : ComponentBase
{
    public MissionHelpItem m_MissionHelpItem;
    public bool bVisiable = true;
    public int m_bNeedReposition = 0;

    private UIGrid m_Grid;
    private GameObject m_ItemTemplate;
    private GameObject m_ItemRoot;
    private List<MissionShortCutItem> m_Items = new List<MissionShortCutItem>();
    private HashSet<int> m_ClickedHLMissions = new HashSet<int>();

    public override void Awake()
    {
        Transform help = transform.Find("MissionHelpItem");
        m_MissionHelpItem = this.CheckAndAddComp<MissionHelpItem>(help != null ? help.gameObject : gameObject);
        m_Grid = gameObject.GetComponentInChildren<UIGrid>();
        m_ItemTemplate = GetAttrList().m_lstGameObj[0];
        m_ItemTemplate.SetActive(false);
        m_ItemRoot = UIManager.CreateEmptyNode(gameObject);
        m_ItemRoot.SetActive(false);
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMissionList, RefreshItems);
        RefreshItems();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMissionList, RefreshItems);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// One row a mission of the player, under the grid.
    /// </summary>
    private void RefreshItems()
    {
        GameObject parent = m_Grid != null ? m_Grid.gameObject : gameObject;
        List<MissionUnit> units = new List<MissionUnit>(GameManager.gameManager.MissionManager.Missions.MissionDict.Values);
        NGUITools.HideChildren(parent, m_ItemRoot);
        m_Items.Clear();
        for (int i = 0; i < units.Count; i++)
        {
            // A mission without its table row has nothing to show (the row would keep another's text).
            if (DataInstance<Tab_MissionBase>.Instance.GetDataById(units[i].MissionId) == null)
            {
                continue;
            }
            GameObject row = NGUITools.GetChild(parent, m_ItemRoot, m_ItemTemplate);
            MissionShortCutItem item = this.CheckAndAddComp<MissionShortCutItem>(row);
            item.InitShortCutItem(this, units[i], m_Items.Count);
            m_Items.Add(item);
        }
        m_bNeedReposition = 1;
    }

    public override void Update()
    {
        if (m_bNeedReposition != 0)
        {
            m_bNeedReposition = 0;
            if (m_Grid != null)
            {
                m_Grid.Reposition();
            }
        }
    }

    /// <summary>
    /// Clears the selection marks of all rows before one row is selected.
    /// </summary>
    public void UpdateMissionSelect()
    {
        for (int i = 0; i < m_Items.Count; i++)
        {
            if (m_Items[i] != null && m_Items[i].MissionUnit != null && !m_Items[i].MissionUnit.Select)
            {
                m_Items[i].SetSelect(false);
            }
        }
    }

    public void ClickHLMission(int nMissionId)
    {
        m_ClickedHLMissions.Add(nMissionId);
    }

    public bool IsVisible(MissionShortCutItem item)
    {
        return bVisiable && item != null && item.gameObject != null && item.gameObject.activeInHierarchy;
    }
}
