/*
 * Builds the mission list panel by cloning the m_MissionItemObj template under the grid, one
 * QiYuanMissionItem row per MissionListData entry. Awake sets up the title and references,
 * registers for the mission-update event, and calls Start to do the first build. Later updates go
 * through UpdateMissioList, which reuses existing rows by child index instead of rebuilding the
 * list.
 */
using System.Collections.Generic;
using UnityEngine;

public class TipQiYuanMission : ComponentBase
{
    UIScrollView m_MissionScrillView;
    UIGrid m_MissionGrid;
    GameObject m_MissionItemObj;

    UICommonTitle m_title;
    XingYunData mXingyunData
    {
        get { return GameManager.gameManager.PlayerDataPool.XingyunData; }
    }

    void InitInspector()
    {
        AttributeList list = GetAttrList();
        var objs = list.m_lstGameObj;
        m_MissionScrillView = objs[0].GetComponent<UIScrollView>();
        m_MissionGrid = objs[1].GetComponent<UIGrid>();
        m_MissionItemObj = objs[2];
        m_title = this.CheckAndAddComp<UICommonTitle>(objs[3]);
        m_title.Init(606, true, false, Shark.MONEYTYPE.MONEYTYPE_QIYUANPOINT, Shark.MONEYTYPE.MONEYTYPE_YUANQI);
    }
    public override void Awake()
    {
        InitInspector();
        OnEnable();
        Start();
    }

    private void Start()
    {
        InitMissinListAfterGet();
    }
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateQiYuanMission, UpdateMissioList);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateQiYuanMission, UpdateMissioList);
    }



    /// <summary>
    /// 刚打开界面时初始化任务列表
    /// </summary>
    void InitMissinListAfterGet()
    {
        // A null or empty list builds no rows, and the grid is not repositioned.
        if (mXingyunData.MissionListData != null)
        {
            List<Shark.SMDXingYunMissionData> data = mXingyunData.MissionListData;
            if (data.Count > 0)
            {
                for (int i = 0; i < data.Count; i++)
                {
                    // NGUITools.AddChild clones the template as a new child of the grid.
                    GameObject obj = NGUITools.AddChild(m_MissionGrid.gameObject, m_MissionItemObj);
                    QiYuanMissionItem item = this.CheckAndAddComp<QiYuanMissionItem>(obj);
                    item.InitItem(data[i]);
                }
                // The layout runs once after all rows exist, and the scroll view jumps back to its
                // start. The update path skips this reset, so the scroll position is kept.
                m_MissionGrid.Reposition();
                m_MissionScrillView.ResetPosition();
            }
        }
    }

    /// <summary>
    /// Refreshes existing rows in place by index and adds rows for missions beyond the grid's
    /// children.
    /// </summary>
    void UpdateMissioList()
    {
        if (mXingyunData.MissionListData != null)
        {
            List<Shark.SMDXingYunMissionData> data = mXingyunData.MissionListData;
            if (data.Count > 0)
            {
                for (int i = 0; i < data.Count; i++)
                {
                    // Example: the grid has 3 children and there are 5 missions, so rows are added
                    // at i = 3 and i = 4. Child i always gets data[i], so this relies on the grid
                    // holding only rows, in order.
                    if (i >= m_MissionGrid.transform.childCount)
                        NGUITools.AddChild(m_MissionGrid.gameObject, m_MissionItemObj);
                    this.CheckAndAddComp<QiYuanMissionItem>(m_MissionGrid.transform.GetChild(i).gameObject).InitItem(data[i]);
                }
                m_MissionGrid.Reposition();
            }
        }
    }
}
