using System.Collections.Generic;
using Shark;
using UnityEngine;

/// <summary>
/// The survey page of the welfare window: one fill-in question (SurveyGapFillItem, made from
/// object 1 under the grid object 0) for each row of Tab_RewardSurveyConfig.
/// </summary>
public class SurveyPanel : ComponentBase
{
    private GameObject m_Grid;
    private GameObject m_ItemPrefab;
    private GameObject m_ItemRoot;
    private List<SurveyGapFillItem> m_Items = new List<SurveyGapFillItem>();

    public override void Awake()
    {
        AttributeList attr = GetAttrList();
        m_Grid = attr.m_lstGameObj[0];
        m_ItemPrefab = attr.m_lstGameObj[1];
        m_ItemRoot = UIManager.CreateEmptyNode(gameObject);
    }

    public override void OnEnable()
    {
        NGUITools.HideChildren(m_Grid, m_ItemRoot);
        m_Items.Clear();
        List<Tab_RewardSurveyConfig> rows = DataInstance<Tab_RewardSurveyConfig>.Instance.ListData;
        for (int i = 0; i < rows.Count; i++)
        {
            GameObject go = NGUITools.GetChild(m_Grid, m_ItemRoot, m_ItemPrefab);
            SurveyGapFillItem item = CheckAndAddComp<SurveyGapFillItem>(go);
            item.Init(0, rows[i].TitleNum);
            m_Items.Add(item);
        }
        UIGrid grid = m_Grid.GetComponent<UIGrid>();
        if (grid != null)
        {
            grid.Reposition();
        }
    }
}
