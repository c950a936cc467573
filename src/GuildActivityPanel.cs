using System.Collections.Generic;
using Shark;
using UnityEngine;

/// <summary>
/// 帮会界面的“活动”页：每个帮会活动（Tab_GuildActiveBase 一行，对应 Tab_ActivityBase 的活动）
/// 一行，显示活动名与能否参加（ActivityUtils.CanJoinActivity），“参加”按钮走活动的点击流程
/// （ActivityUtils.ActivityOnClick）。
/// AttributeList：物体 0 列表网格，1 行模板（子物体 "Name" 标签、"JoinBtn" 按钮）。
/// </summary>
public class GuildActivityPanel : ComponentBase
{
    private UIGrid m_Grid;
    private GameObject m_RowPrefab;
    private GameObject m_ItemRoot;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_Grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_RowPrefab = attrList.m_lstGameObj[1];
        m_ItemRoot = UIManager.CreateEmptyNode(gameObject);
    }

    public override void OnEnable()
    {
        UpdateList();
    }

    private void UpdateList()
    {
        if (m_Grid == null)
        {
            return;
        }
        NGUITools.HideChildren(m_Grid, m_ItemRoot);
        List<Tab_GuildActiveBase> lst = DataInstance<Tab_GuildActiveBase>.Instance.ListData;
        for (int i = 0; i < lst.Count; i++)
        {
            Tab_ActivityBase activity = DataInstance<Tab_ActivityBase>.Instance.GetDataById(lst[i].ActivityID);
            if (activity == null)
            {
                continue;
            }
            GameObject row = NGUITools.GetChild(m_Grid, m_ItemRoot, m_RowPrefab);
            row.SetActive(true);
            row.name = activity.ID.ToString();
            Transform nameTrans = row.transform.Find("Name");
            if (nameTrans != null)
            {
                UIManager.SetLabel(nameTrans.GetComponent<UILabel>(), activity.Name);
            }
            Transform btnTrans = row.transform.Find("JoinBtn");
            if (btnTrans != null)
            {
                UIButton btn = btnTrans.GetComponent<UIButton>();
                if (btn != null)
                {
                    btn.isEnabled = ActivityUtils.CanJoinActivity(activity);
                }
                UIEventListener.Get(btnTrans.gameObject).onClick = OnJoinBtnClick;
            }
        }
        m_Grid.Reposition();
    }

    private void OnJoinBtnClick(GameObject go)
    {
        int nActivityId;
        if (go.transform.parent == null || !int.TryParse(go.transform.parent.name, out nActivityId))
        {
            return;
        }
        Tab_ActivityBase activity = DataInstance<Tab_ActivityBase>.Instance.GetDataById(nActivityId);
        if (activity != null)
        {
            ActivityUtils.ActivityOnClick(activity);
        }
    }
}
