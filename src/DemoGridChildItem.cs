/*
 * One expandable row: clicking it toggles a sub-list whose size is drawn at random, plays an arrow
 * rotation, slides the sub-grid and reports the change through Event_UpdateDemoSubGrid so the
 * parent list can shift the rows below. A timer-driven Update then calls OnTweenEnd, which hides
 * the sub-panel once the row is closed. m_bIsTime blocks further clicks until that happens.
 */
using UnityEngine;
using Shark;

public class DemoGridChildItem : ComponentBase
{
    public int Index { get; set; }

    /// <summary>
    /// Sub-item count from the last open; it is sent again unchanged on close so the parent moves
    /// rows back by the same distance.
    /// </summary>
    public int SubCount { get; set; }

    public TweenRotation m_TweemRotation;

    public UIGrid m_SubGrid;
    public GameObject m_SubItemObj;
    public UIPanel m_SubPanel;

    private bool m_bIsOpen = false;

    private float m_TotalTime = 0;

    private bool m_bIsTime = false;

    private GameObject itemRoot01;

    public override void Awake()
    {
        InitAttr();
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    private void InitAttr()
    {
        var list = GetAttrList();
        var go = list.m_lstGameObj;
        m_TweemRotation = go[0].GetComponent<TweenRotation>();
        m_SubGrid = go[1].GetComponent<UIGrid>();
        m_SubItemObj = go[2];
        m_SubPanel = go[3].GetComponent<UIPanel>();
        // Attributes 0 to 3 are the arrow tween, sub-grid, sub-item template and clip panel; the
        // row's own UIButton click is bound to ItemBtnOnClick.
        transform.GetComponent<UIButton>().onClick.Add(new EventDelegate(ItemBtnOnClick));
    }

    public override void Update()
    {
        if (m_bIsTime)
        {
            // Adds 1 per timer tick rather than elapsed time, so the first tick after a click
            // already exceeds 0.3 and ends the window.
            m_TotalTime++;
            if (m_TotalTime > 0.3f)
            {
                m_bIsTime = false;
                m_TotalTime = 0;
                OnTweenEnd();
            }
        }
    }


    public void InitItem(int nIndex)
    {
        Index = nIndex;
        // Starts with a 200 by 58 clip rect and the sub-panel hidden, the closed state.
        m_SubPanel.SetRect(0, 0, 200, 58);
        m_SubPanel.gameObject.SetActive(false);
    }
    public void OnClose()
    {
        m_bIsOpen = false;
        m_TweemRotation.PlayForward();
    }

    public void OnOpen()
    {
        m_bIsOpen = true;
        m_TweemRotation.PlayReverse();
    }

    /// <summary>
    /// Hides the sub-panel only when the row is closed; after an open it stays visible.
    /// </summary>
    public void OnTweenEnd()
    {
        if (!m_bIsOpen)
        {
            m_SubPanel.gameObject.SetActive(false);
        }
    }

    private void OpenEffect()
    {
        m_SubPanel.gameObject.SetActive(true);
        // Worked example: cellHeight 58 and 3 children give height 174, grid y 87 - 34 = 53, clip
        // rect y -34 - 87 = -121 with height 174; the tween then moves the grid down by 171 to y
        // -118.
        float height = m_SubGrid.cellHeight * m_SubGrid.transform.childCount;
        m_SubGrid.transform.localPosition = new Vector3(0, height / 2 - 34, 0);
        m_SubPanel.SetRect(0, -34 - height / 2, m_SubGrid.cellWidth + 4, height);

        //播放滑动动画
        TweenPosition tweenPos = m_SubGrid.GetComponent<TweenPosition>();
        if (tweenPos != null)
        {
            tweenPos.from = m_SubGrid.transform.localPosition;
            tweenPos.to = new Vector3(0, m_SubGrid.transform.localPosition.y - height + 3, 0);
            tweenPos.PlayForward();
        }
        
        // Fires after the sub-panel is active and sized, so the corners the parent measures are
        // those of the expanded panel.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateDemoSubGrid, Index, SubCount, m_bIsOpen, m_SubPanel.worldCorners);
    }

    private void CloseEffect()
    {
        TweenPosition tweenPos = m_SubGrid.GetComponent<TweenPosition>();
        if (tweenPos != null)
        {
            // Plays the slide back toward its start position and resets the tween to the beginning
            // of that reverse run.
            tweenPos.PlayReverse();
            tweenPos.ResetToBeginning();
        }

        
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateDemoSubGrid, Index, SubCount, m_bIsOpen, m_SubPanel.worldCorners);
    }

    public void ItemBtnOnClick()
    {
        if (m_bIsTime)
            return;
        m_bIsTime = true;
        if (m_bIsOpen)
        {
            OnClose();
            CloseEffect();
        }
        else
        {
            // A new count is drawn on every open; the old sub-items are hidden before SubCount new
            // ones are fetched from the template.
            SubCount = RandomHelper.Instance.Range (1, 6); 
            NGUITools.HideChildren(m_SubGrid, itemRoot01);
            for (int i = 0; i < SubCount; i++)
            {
                GameObject obj = NGUITools.GetChild(m_SubGrid.gameObject, itemRoot01, m_SubItemObj);
            }

            m_SubGrid.Reposition();

            // OnOpen runs before OpenEffect, and OnClose before CloseEffect, because the fired
            // event carries m_bIsOpen.
            OnOpen();
            OpenEffect();
        }
    }
}
