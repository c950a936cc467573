/*
 * Runs three pools of PropertyChangeItem rows, found under attribute-list objects 0, 1 and 2:
 * attribute changes, experience and YuanShen experience. Event_PropertyChange starts an attribute
 * row at once. The two experience events instead queue amounts, and Update shows them one at a
 * time at an interval that gets shorter as the queue grows. Update drains only one experience
 * queue, chosen by a preference and the YuanShen level, and it advances every active attribute row
 * each call. When a row's tween finishes, MoveOver frees the oldest attribute row and RecycleItem
 * resets an experience row. m_FixedTime and m_EvenyTime are shared by both experience queues.
 */
using System;
using System.Collections.Generic;
using Shark;
using UnityEngine;

public class PropertyChangeLogic : ComponentBase
{
    /// <summary>
    /// Active attribute rows in start order; MoveOver always removes entry 0, whichever row's tween
    /// finished.
    /// </summary>
    List<PropertyChangeItem> m_list;
    [HideInInspector]
    public Transform m_Grid;
    [HideInInspector]
    public GameObject m_prfbItem;

    private Transform m_ExpGrid;
    private Queue<long> m_ExpCache;

    private Transform m_YuanShenExpRoot;
    private Queue<long> m_YuanShenExpCache;
    private Queue<int> m_YuanShenExpTypeCache;
    /// <summary>
    /// Round-robin slot in m_Grid; it wraps to 0 past the last child and is reset to 0 whenever
    /// m_list empties.
    /// </summary>
    private int m_nSN = 0;
    private float m_FixedTime = 0;
    /// <summary>
    /// Seconds between queued experience displays; it is recomputed from the queue size on each
    /// enqueue and is shared by both queues.
    /// </summary>
    private float m_EvenyTime = 0.5f;
    private float m_DelayTime = 0;
    public override void Awake()
    {
        AttributeList attributeList = GetAttrList();
        // The attribute list must hold at least three objects, in the order attribute grid,
        // experience grid, YuanShen root.
        m_Grid = attributeList.m_lstGameObj[0].transform;
        m_ExpGrid = attributeList.m_lstGameObj[1].transform;
        m_list=new List<PropertyChangeItem>();
        m_ExpCache = new Queue<long>();

        m_YuanShenExpRoot = attributeList.m_lstGameObj[2].transform;
        m_YuanShenExpCache = new Queue<long>();
        m_YuanShenExpTypeCache = new Queue<int>();

        for (int i = 0; i < m_Grid.childCount; i++)
        {
            GameObject obj=m_Grid.GetChild(i).gameObject;
            obj.name = i.ToString();
            CheckAndAddComp<PropertyChangeItem>(obj, true, null);

            TweenPosition TPos=obj.GetComponent<TweenPosition>();
            TPos.onFinished.Clear();
            // Attribute rows get no Logic and report to MoveOver, while the experience rows below
            // recycle themselves through RecycleItem.
            TPos.AddOnFinished(MoveOver);
        }

        for (int i = 0; i < m_ExpGrid.childCount; i++)
        {
            GameObject obj = m_ExpGrid.GetChild(i).gameObject;
            obj.name = i.ToString();
            PropertyChangeItem BObj =CheckAndAddComp<PropertyChangeItem>(obj, true, null);
		    BObj.Logic = this;


            TweenPosition TPos = obj.GetComponent<TweenPosition>();
            TPos.onFinished.Clear();
            TPos.AddOnFinished(BObj.RecycleExpGameObj);
        }

        for (int i = 0; i < m_YuanShenExpRoot.childCount; i++)
        {
            GameObject obj = m_YuanShenExpRoot.GetChild(i).gameObject;
            PropertyChangeItem BObj = CheckAndAddComp<PropertyChangeItem>(obj, true, null);
            BObj.Logic = this;


            TweenPosition TPos = obj.GetComponent<TweenPosition>();
            TPos.onFinished.Clear();
            TPos.AddOnFinished(BObj.RecycleExpGameObj);
        }
        OnEnable();

        CreateUpdateTimer(UpdateTimerType.FRAME);
    }
    public override void OnDestroy()
    {
        OnDisable();
		m_Grid = null;
	    m_ExpGrid = null;
		m_list.Clear();
	    m_list = null;
		m_ExpCache = null;
		m_YuanShenExpCache = null;
		m_YuanShenExpTypeCache = null;
		m_YuanShenExpRoot = null;

	}
    /// <summary>
    /// 添加属性变化提示
    /// </summary>
    /// <param name="nPropertyId"></param>
    /// <param name="nValue"></param>
    void AddPropertyChanges(int nPropertyId, long nValue)
    {
        // The shared show delay is re-read from the player data pool on every change.
        float fDelayTime = GameManager.gameManager.PlayerDataPool.PropertyShowDelayTime;
        if (m_DelayTime != fDelayTime)
        {
            m_DelayTime = fDelayTime;
        }

        // With 3 children, m_nSN 3 wraps to 0; the second check only returns when the grid has no
        // children at all.
        if (m_nSN >= m_Grid.childCount)
            m_nSN = 0;

        if (m_nSN >= m_Grid.childCount)
            return;

        GameObject obj = m_Grid.GetChild(m_nSN).gameObject;

        if (obj == null) return;


        PropertyChangeItem item = ComponentFactory.Inst.GetComponent<PropertyChangeItem>(obj, null);

        if (item == null) return;

        // If the slot is still animating, this change is dropped rather than queued.
        if (item.m_bIsMoving) return;

        m_list.Add(item);
        // Index is Count-2, so the first active row gets -1 and the next gets 0; ItemUpdate
        // multiplies it by the step, which staggers their tweens.
        item.Init(nPropertyId, nValue, m_list.Count - 2,m_DelayTime);
        m_nSN++;
    }

    /// <summary>
    /// 移动完成
    /// </summary>
    void MoveOver()
    {
        // Resets both tweens to their start and disables them so the row can play again, then
        // hides the row and removes it.
        if (m_list.Count > 0)
        {
            PropertyChangeItem item=m_list[0];
            if (item != null)
            {
                item.m_bIsMoving = false;
                TweenAlpha a = item.gameObject.GetComponent<TweenAlpha>();
                if (a != null)
                {
                    a.ResetToBeginning();
                    a.enabled = false;
                }

                TweenPosition t = item.gameObject.GetComponent<TweenPosition>();
                if (t != null)
                {
                    t.ResetToBeginning();
                    t.enabled = false;
                }
            }

            m_list[0].gameObject.SetActive(false);
            m_list.RemoveAt(0);
        }

        // Once no attribute row is active, the next change starts again from child 0.
        if (m_list.Count == 0)
        {
            m_nSN = 0;
        }
    }


    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, long>(EEventType.Event_PropertyChange, AddPropertyChanges);
        CEventManager.Instance.RegisterEvent<long>(EEventType.Event_ShowGetExp, ShowGetExp);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ClearExpQueue, ClearExpQueue);
        CEventManager.Instance.RegisterEvent<long, int>(EEventType.Event_ShowYuanShenExp, ShowGetYuanShenExp);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ClearYuanShenExp, ClearYuanShenExpQueue);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, long>(EEventType.Event_PropertyChange, AddPropertyChanges);
        CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_ShowGetExp, ShowGetExp);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ClearExpQueue, ClearExpQueue);
        CEventManager.Instance.UnRegisterEvent<long, int>(EEventType.Event_ShowYuanShenExp, ShowGetYuanShenExp);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ClearYuanShenExp, ClearYuanShenExpQueue);
    }

    public override void Update()
    {
        // Only one queue is drained per frame; the other keeps its entries until the condition
        // flips.
        if (PlayerPreferenceData.IsShowYuanShenExp &&
            GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel > 0)
        {
            if (m_YuanShenExpCache.Count != 0)
            {
                // Time accumulates only while the queue has entries; at interval 0.5 and 60 fps,
                // about 30 frames pass between displays.
                m_FixedTime += Time.deltaTime;
                if (m_FixedTime >= m_EvenyTime)
                {
                    m_FixedTime = 0;
                    DisplayYuanShenExp();
                }
            }
        }
        else
        {
            if (m_ExpCache.Count != 0)
            {
                m_FixedTime += Time.deltaTime;
                if (m_FixedTime >= m_EvenyTime)
                {
                    m_FixedTime = 0;
                    DisplayExp();
                }
            }
        }


        if (m_list.Count > 0)
        {
            for (int i = 0; i < m_list.Count; i++)
            {
                // The stagger step shrinks as rows pile up: 1 row gives 0.12, 5 rows give 0.10 and
                // 25 rows give 0.
                m_list[i].ItemUpdate(0.12f - (m_list.Count - 1) * 0.005f);
            }
        }
    }

    void ClearExpQueue()
    {
        // Only pending amounts are dropped; rows already animating carry on.
        m_ExpCache.Clear();
    }

    void ShowGetExp(long nExp)
    { 
        m_ExpCache.Enqueue(nExp);
        // 15 queued amounts give 0.3 s and 250 give 0.05 s; the interval is set only on enqueue,
        // so it stays until the next enqueue.
        if (m_ExpCache.Count < 10)
        {
            m_EvenyTime = 0.5f;
        }
        else if (m_ExpCache.Count < 20)
        { 
            m_EvenyTime = 0.3f;
        }
        else if (m_ExpCache.Count < 50)
        { 
            m_EvenyTime = 0.25f;
        }
        else if (m_ExpCache.Count < 100)
        { 
            m_EvenyTime = 0.2f;
        }
        else if (m_ExpCache.Count < 200)
        { 
            m_EvenyTime = 0.1f;
        }
        else
        { 
            m_EvenyTime = 0.05f;
        }
    }

    void DisplayExp()
    {
        // Dequeued before a slot is found, so if every child is busy this amount is lost.
        long Exp = m_ExpCache.Dequeue();

        int Cout = 0;
        while (Cout < m_ExpGrid.childCount)
        {
            GameObject obj = m_ExpGrid.GetChild(Cout).gameObject;

            var item = ComponentFactory.Inst.GetComponent<PropertyChangeItem>(obj, null);

            if (item == null) 
            {
                ++Cout;
                continue;
            }

            if (item.m_bIsMoving)
            {
                ++Cout;
                continue;
            }
            obj.SetActive(true);
            item.Init_Exp(Exp);
            // Init_Exp does not set the busy flag, so it is set here to keep the slot reserved
            // until RecycleItem.
            item.m_bIsMoving = true;
            //Alpha
            TweenAlpha TA = obj.GetComponent<TweenAlpha>();
            if (TA != null)
            {
                TA.enabled = true;
                TA.from = 1;
                TA.to = 0;
                TA.PlayForward();
            }

            //推动效果
            TweenPosition TPos = obj.GetComponent<TweenPosition>();
            if (TPos != null)
            {
                TPos.enabled = true;
                // The row rises 50 units, from y -370 to -320, while its alpha fades from 1 to 0.
                TPos.from = new Vector3(0, -370, 0);
                TPos.to = new Vector3(0, -320, 0);
                TPos.PlayForward();
            }
            break;
        }
    }

    public void RecycleItem(PropertyChangeItem vObj)
    {
        // Puts the row back at the tween's start point so the next display begins from the same
        // place.
        vObj.transform.localPosition = new Vector3(0, -370, 0);
		vObj.m_bIsMoving = false;
		TweenAlpha a = vObj.gameObject.GetComponent<TweenAlpha>();
		if (a != null)
		{
			a.ResetToBeginning();
			a.enabled = false;
		}

		TweenPosition t = vObj.gameObject.GetComponent<TweenPosition>();
		if (t != null)
		{
			t.ResetToBeginning();
			t.enabled = false;
		}
		vObj.gameObject.SetActive(false);
	}

    void ClearYuanShenExpQueue()
    {
        // Both queues are cleared together to keep amounts and types paired.
        m_YuanShenExpCache.Clear();
        m_YuanShenExpTypeCache.Clear();
    }

    void ShowGetYuanShenExp(long nExp,int type)
    {
        m_YuanShenExpCache.Enqueue(nExp);
        // Amount and award type are enqueued side by side and dequeued together in
        // DisplayYuanShenExp.
        m_YuanShenExpTypeCache.Enqueue(type);
        if (m_YuanShenExpCache.Count < 10)
        {
            m_EvenyTime = 0.5f;
        }
        else if (m_YuanShenExpCache.Count < 20)
        { 
            m_EvenyTime = 0.3f;
        }
        else if (m_YuanShenExpCache.Count < 50)
        { 
            m_EvenyTime = 0.25f;
        }
        else if (m_YuanShenExpCache.Count < 100)
        { 
            m_EvenyTime = 0.2f;
        }
        else if (m_YuanShenExpCache.Count < 200)
        { 
            m_EvenyTime = 0.1f;
        }
        else
        { 
            m_EvenyTime = 0.05f;
        }
    }

    void DisplayYuanShenExp()
    {
        long exp = m_YuanShenExpCache.Dequeue();
        int type = m_YuanShenExpTypeCache.Dequeue();

        int Cout = 0;
        while (Cout < m_YuanShenExpRoot.childCount)
        {
            GameObject obj = m_YuanShenExpRoot.GetChild(Cout).gameObject;

            var item = ComponentFactory.Inst.GetComponent<PropertyChangeItem>(obj, null);

            // Same slot search as DisplayExp: the first child that has the component and is idle
            // is used.
            if (item == null || item.m_bIsMoving)
            {
                Cout++;
                continue;
            }

            obj.SetActive(true);
            item.Init_YuanShenExp(exp, type);
            item.m_bIsMoving = true;
            //Alpha
            TweenAlpha TA = obj.GetComponent<TweenAlpha>();
            if (TA != null)
            {
                TA.enabled = true;
                TA.from = 1;
                TA.to = 0;
                TA.PlayForward();
            }

            //推动效果
            TweenPosition TPos = obj.GetComponent<TweenPosition>();
            if (TPos != null)
            {
                TPos.enabled = true;
                TPos.from = new Vector3(0, -370, 0);
                TPos.to = new Vector3(0, -320, 0);
                TPos.PlayForward();
            }
            break;
        }
    }
}
