/*
 * Builds a vertical list of ten expandable rows and keeps the rows below a toggled row, and the
 * scroll view itself, in step with it. Each DemoGridChildItem fires Event_UpdateDemoSubGrid with
 * its index, sub-item count, open flag and sub-panel world corners. UpdateDemoSunGrid tweens each
 * later grid child that has a TweenPosition down or up by 58 units per sub-item, and records how
 * far the scroll view must shift. A frame timer drives Update, which after 0.3 seconds calls
 * OnTweenEnd to spring the scroll view by that recorded distance. While that window is running,
 * further events are ignored.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class Demo1PaneLogic : ComponentBase
{
    public UIScrollView m_DemoScrollView;
    public UIPanel m_MainPanel;
    public UIGrid m_DemoGrid;
    public GameObject m_DemoItemObj;

    /// <summary>
    /// Empty child node created in Awake and passed to NGUITools.HideChildren and GetChild whenever
    /// the rows are rebuilt.
    /// </summary>
    private GameObject itemRoot01;

    /// <summary>
    /// Seconds accumulated in Update since the last accepted sub-grid event; reset to 0 when the
    /// 0.3-second window ends.
    /// </summary>
    private float m_TotalTime = 0;

    /// <summary>
    /// True from an accepted UpdateDemoSunGrid call until Update closes the 0.3-second window; it
    /// both blocks new events and enables the timer.
    /// </summary>
    private bool m_bIsTime = false;

    /// <summary>
    /// Vertical distance in local units that rows below the toggled row are tweened, 58 per
    /// sub-item.
    /// </summary>
    private float m_fMove = 0;

    /// <summary>
    /// Open flag of the last accepted event, read by OnTweenEnd to pick the spring direction.
    /// </summary>
    private bool m_bIsOpen = false;

    private float m_fStringPanelOpenMove = 0; //控制打开动画后整体界面需要移动的距离

    private float m_fStringPanelCloseMove = 0; //控制关闭动画后整体界面需要移动的距离

    /// <summary>
    /// Open-time scroll shift per row index, so closing a row moves the scroll view back by the
    /// same amount it moved when that row opened.
    /// </summary>
    private Dictionary<int, float> m_MoveDict = new Dictionary<int, float>();

    public override void Awake()
    {
        InitAttr();
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        //相关事件
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    // 绑定界面节点：0 滚动区（带 UIPanel），1 网格，2 行模板
    private void InitAttr()
    {
        AttributeList attrList = GetAttrList();
        m_DemoScrollView = attrList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_MainPanel = attrList.m_lstGameObj[0].GetComponent<UIPanel>();
        m_DemoGrid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_DemoItemObj = attrList.m_lstGameObj[2];
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Unregisters the sub-grid handler so the event manager stops calling into this destroyed
        // component.
        OnDisable();
    }

    public override void OnEnable()
    {
        UpdateDemoList();

        CEventManager.Instance.RegisterEvent<int, int, bool, Vector3[]>(EEventType.Event_UpdateDemoSubGrid, UpdateDemoSunGrid);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int,int, bool, Vector3[]>(EEventType.Event_UpdateDemoSubGrid, UpdateDemoSunGrid);
    }

    /// <summary>
    /// Counts real seconds via Time.deltaTime; the first tick past 0.3 s closes the window and
    /// applies the scroll shift once.
    /// </summary>
    public override void Update()
    {
        if (m_bIsTime)
        {
            m_TotalTime += Time.deltaTime;
            if (m_TotalTime > 0.3f)
            {
                m_bIsTime = false;
                m_TotalTime = 0;
                OnTweenEnd();
            }
        }
    }

    /// <summary>
    /// Springs the scroll view up by the open shift or down by the close shift from its current
    /// local position; a shift of 0 leaves it where it is.
    /// </summary>
    public void OnTweenEnd()
    {
        if (m_bIsOpen)
        {
            if (m_fStringPanelOpenMove > 0)
            {
                Vector3 target = m_DemoScrollView.transform.localPosition;
                target += new Vector3(0, m_fStringPanelOpenMove, 0);
                SpringPanel.Begin(m_DemoScrollView.gameObject, target, 10.0f);
            }
        }
        else
        {
            if (m_fStringPanelCloseMove > 0)
            {
                Vector3 target = m_DemoScrollView.transform.localPosition;
                target -= new Vector3(0, m_fStringPanelCloseMove, 0);
                SpringPanel.Begin(m_DemoScrollView.gameObject, target, 10.0f);
            }
        }
    }


    private void UpdateDemoList()
    {
        // Hides the grid's current children before fetching ten rows from the template, then
        // repositions the grid and resets the scroll view to its start.
        NGUITools.HideChildren(m_DemoGrid, itemRoot01);
        for (int i = 0; i < 10; i++)
        {
            GameObject obj = NGUITools.GetChild(m_DemoGrid.gameObject, itemRoot01, m_DemoItemObj);
            DemoGridChildItem item = this.CheckAndAddComp<DemoGridChildItem>(obj);
            item.InitItem(i);

            item.OnClose(); //默认设置为关闭状态
        }

        m_DemoGrid.Reposition();
        m_DemoScrollView.ResetPosition();
    }

    public void UpdateDemoSunGrid(int nIndex,int nCount, bool bIsOpen, Vector3[] vSubCorners)
    {
        // Drops the event while a previous one is still in its 0.3-second window, so the rows
        // below are not moved for that click.
        if (m_bIsTime)
            return;
        m_bIsTime = true;
        // For example nCount 3 gives 174 units, three 58-unit sub-rows.
        m_fMove = 58 * nCount;
        m_bIsOpen = bIsOpen;
        if (bIsOpen)
        {
            //当前层级下方的元素往下移动
            for (int i = nIndex + 1; i < m_DemoGrid.transform.childCount; i++)
            {
                // Grid children after nIndex, taken in transform order, are the rows below the
                // toggled one.
                GameObject child = m_DemoGrid.GetChild(i).gameObject;
                Vector3 from = child.transform.localPosition;
                Vector3 to = new Vector3(from.x, from.y - m_fMove, from.z);

                TweenPosition pos = child.GetComponent<TweenPosition>();
                if (pos != null)
                {
                    pos.from = from;
                    pos.to = to;
                    // From and to are set from the current position, then the tween is played
                    // forward and reset to its beginning so it starts from the row's present spot.
                    pos.PlayForward();
                    pos.ResetToBeginning();
                }
            }
            
            // Only the open case measures how far the expanded sub-panel reaches below the main
            // panel.
            m_fStringPanelOpenMove = CalcStringPanelOpenMove(vSubCorners);

            if (m_MoveDict.ContainsKey(nIndex))
            {
                // Overwrites any earlier value for this row, so the latest open shift is the one
                // undone on close.
                m_MoveDict[nIndex] = m_fStringPanelOpenMove;
            }
            else
            {
                m_MoveDict.Add(nIndex, m_fStringPanelOpenMove);
            }
        }
        else
        {
            //当前层级下方的元素往上移动
            for (int i = nIndex + 1; i < m_DemoGrid.transform.childCount; i++)
            {
                GameObject child = m_DemoGrid.GetChild(i).gameObject;

                TweenPosition tweenPos = child.GetComponent<TweenPosition>();
                if (tweenPos != null)
                {
                    // The row's current position becomes the tween end and a point m_fMove higher
                    // the start; playing in reverse carries it up by m_fMove, e.g. 174 units for
                    // three sub-rows.
                    tweenPos.to = child.transform.localPosition;
                    Vector3 tmp = tweenPos.to;
                    tweenPos.from = tmp + new Vector3(0, m_fMove, 0);
                    tweenPos.PlayReverse();
                    tweenPos.ResetToBeginning();
                }
            }
            
            // If this row was never opened, TryGetValue sets the close shift to 0 and OnTweenEnd
            // skips the spring.
            m_MoveDict.TryGetValue(nIndex, out m_fStringPanelCloseMove);
        }
    }

    /// <summary>
    /// Transforms the sub-panel corners and the main panel corners into the main panel's local
    /// space and compares index 0, the bottom-left in NGUI corner order. If the sub-panel bottom is
    /// lower, the gap is returned: main bottom -300 and sub bottom -420 give 120, so the scroll
    /// view is raised 120. Otherwise 0. vSubCorners needs at least four entries.
    /// </summary>
    private float CalcStringPanelOpenMove(Vector3[] vSubCorners)
    {
        float result = 0;
        Vector3[] localSubPanelCorners = new Vector3[4];
        for (int i = 0; i < 4; i++)
        {
            Vector3 panel = vSubCorners[i];
            panel = m_MainPanel.transform.InverseTransformPoint(panel);
            localSubPanelCorners[i] = panel;
        }

        Vector3[] localMainPanelCorners = new Vector3[4];
        Vector3[] corners = m_MainPanel.worldCorners;
        for (int i = 0; i < 4; i++)
        {
            Vector3 panel = corners[i];
            panel = m_MainPanel.transform.InverseTransformPoint(panel);
            localMainPanelCorners[i] = panel;
        }

        if (localSubPanelCorners[0].y < localMainPanelCorners[0].y) //子层级超出主层级
        {
            result = localMainPanelCorners[0].y - localSubPanelCorners[0].y;
        }

        return result;
    }
}
