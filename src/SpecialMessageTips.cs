/*
 * Shows special message tips through a pool built from the children of "List", driven by the
 * Event_ShowSpecialTipItem event. A tip whose type is already on screen refreshes that tip instead
 * of adding another. A new type takes a free SpecialTipItem and moves it to the in-use list. When
 * no item is free, the request goes into m_WaitQueue, one entry per type. Each SpecialTipItem
 * calls RecycleItem when it expires, and the whole object is hidden while Event_DestinyHideOtherUI
 * reports true.
 */
using System.Collections;
using System.Collections.Generic;
using Games.GlobeDefine;
using UnityEngine;

public class SpecialMessageTips : ComponentBase
{
    public class WaitItem
    {
        public ESpecialMessageTipType TipType { get; set; }
        public string Params { get; set; }
    }

    private List<SpecialTipItem> m_UsingList = null;
    private Queue<SpecialTipItem> m_AvailableQueue = null;
    private Queue<WaitItem> m_WaitQueue = null;

    /// <summary>
    /// 判读该类型是否存在，存在更新数据
    /// </summary>
    private bool IsContains(ESpecialMessageTipType eType, string vParams)
    {
        // Only the first waiting entry of that type is overwritten, so the newest params replace
        // the older ones.
        foreach (WaitItem item in m_WaitQueue)
        {
            if (item.TipType == eType)
            {
                item.Params = vParams;
                return true;
            }
        }
        return false;
    }

    public override void Awake()
    {
        InitAttr();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<ESpecialMessageTipType, string>(EEventType.Event_ShowSpecialTipItem, ShowTip);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_DestinyHideOtherUI, SetState);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<ESpecialMessageTipType, string>(EEventType.Event_ShowSpecialTipItem, ShowTip);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_DestinyHideOtherUI, SetState);
    }

    private void InitAttr()
    {
        m_UsingList = new List<SpecialTipItem>();
        m_AvailableQueue = new Queue<SpecialTipItem>();
        m_WaitQueue = new Queue<WaitItem>();
        Transform tListTran = transform.Find("List");
        for (int i = 0; i < tListTran.childCount; i++)
        {
            Transform tChild = tListTran.GetChild(i);
            SpecialTipItem tItem = CheckAndAddComp<SpecialTipItem>(tChild.gameObject);
            // Back-reference that the items use to return themselves to this pool.
            tItem.m_Logic = this;
            m_AvailableQueue.Enqueue(tItem);
        }
    }

    public void ShowTip(ESpecialMessageTipType eType, string vParams)
    {
        if (m_UsingList.Count > 0)
        {
            for (int i = 0; i < m_UsingList.Count; i++)
            {
                SpecialTipItem tItem = m_UsingList[i];
                // A type match ends the search; only Type_Mission is refreshed through ReInit, and
                // requests of other types are dropped.
                if (tItem.TipType == eType)
                {
                    switch (eType)
                    {
                        case ESpecialMessageTipType.Type_Mission:
                        {
                            tItem.ReInit(eType, vParams);
                        }
                            break;
                    }
                    return;
                }
            }
        }

        if (m_AvailableQueue.Count > 0)
        {
            // The slot index depends on how many items are still free. With three pooled children,
            // the first tip gets 0, the second 1 and the third 2.
            int tIndex = 3 - m_AvailableQueue.Count;
            SpecialTipItem tItem = m_AvailableQueue.Dequeue();
            tItem.Init(tIndex, eType, vParams);
            m_UsingList.Add(tItem);
        }
        else
        {
            if (!IsContains(eType, vParams))
            {
                WaitItem tWaitItem = new WaitItem();
                tWaitItem.TipType = eType;
                tWaitItem.Params = vParams;
                m_WaitQueue.Enqueue(tWaitItem);
            }
        }
    }

    public void RecycleItem(SpecialTipItem vItem)
    {
        m_UsingList.Remove(vItem);
        m_AvailableQueue.Enqueue(vItem);
    }

    private void SetState(bool b)
    {
        this.gameObject.SetActive(!b);
    }
}
