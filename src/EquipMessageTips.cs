/*
 * Shows a short animated popup for each item waiting in a shared cache queue, using a fixed pool
 * of five tip widgets. EquipMessageTips owns the pool. On each tick of its update timer it takes
 * one cached item, hands it to a free EquipTipItem and moves that widget to the in-use list.
 * EquipTipItem fills in the icon, name and quality colour, then restarts its position and alpha
 * tweens. When the alpha tween finishes, it calls back through m_Logic to RecycleItem, which
 * returns the widget to the free queue.
 */
using System.Collections;
using System.Collections.Generic;
using Games.Item;
using Shark;
using UnityEngine;

public class EquipMessageTips : ComponentBase
{
    private List<EquipTipItem> m_TipList;
    private AttributeList m_AttriList;
    private List<EquipTipItem> m_UsingList = new List<EquipTipItem>();
    private Queue<EquipTipItem> m_AvailableQueue = new Queue<EquipTipItem>();

    private float m_TotalTime = 0;
    /// <summary>
    /// Read through on every access, so items added to the manager's queue elsewhere are picked up
    /// on the next tick.
    /// </summary>
    private Queue<CItem> CacheEquipQueue
    {
        get { return GameManager.gameManager.MessagtTipManager.CacheEquipTips; }
    }

    public override void Awake()
    {
        InitAttr();
        for (int i = 0; i < m_TipList.Count; i++)
        {
            m_AvailableQueue.Enqueue(m_TipList[i]);
        }
        OnEnable();
        // Awake calls OnEnable itself, then starts the periodic timer that drives Update.
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }
    private void InitAttr()
    {
        m_AttriList = GetAttrList();
        m_TipList = new List<EquipTipItem>();
        // The attribute list must hold at least five GameObjects; each one supplies one pooled
        // EquipTipItem through CheckAndAddComp.
        m_TipList.Add(CheckAndAddComp<EquipTipItem>(m_AttriList.m_lstGameObj[0]));
        m_TipList.Add(CheckAndAddComp<EquipTipItem>(m_AttriList.m_lstGameObj[1]));
        m_TipList.Add(CheckAndAddComp<EquipTipItem>(m_AttriList.m_lstGameObj[2]));
        m_TipList.Add(CheckAndAddComp<EquipTipItem>(m_AttriList.m_lstGameObj[3]));
        m_TipList.Add(CheckAndAddComp<EquipTipItem>(m_AttriList.m_lstGameObj[4]));
        for (int i = 0; i < m_TipList.Count; i++)
        {
            m_TipList[i].m_Logic = this;
        }
    }
    public override void Update()
    {
        if (CacheEquipQueue.Count > 0)
        {
            // The counter goes from 0 to 1 on its first increment, so each Update that finds a
            // pending item shows one tip at once and resets.
            m_TotalTime += 1;
            if (m_TotalTime >= 1)
            {
                ShowTip();
                m_TotalTime = 0;
            }
        }
    }
    public void ShowTip()
    {
        // Both queues must be non-empty, because Queue.Dequeue throws InvalidOperationException on
        // an empty queue; Update checks only the cache, not the free pool.
        CItem tItem = CacheEquipQueue.Dequeue();
        EquipTipItem tTipItem = m_AvailableQueue.Dequeue();
        tTipItem.Init(tItem);
        m_UsingList.Add(tTipItem);
    }
    public void RecycleItem(EquipTipItem vItem)
    {
        m_UsingList.Remove(vItem);
        m_AvailableQueue.Enqueue(vItem);
    }
}

public class EquipTipItem : ComponentBase
{
    private GameObject m_TweenPositionRoot;
    private GameObject m_TweenAlphaRoot;
    private UIItemCtrl m_ItemCtrl;
    private UILabel m_NameLabel;
    public EquipMessageTips m_Logic;
    private AttributeList m_AttriList;
    public void Init(CItem vItem)
    {
        // The first call caches the widgets and hooks the fade-out callback; the null check keeps
        // that callback from being added again on later tips.
        if (m_AttriList == null)
        {
            m_AttriList = GetAttrList();
            m_TweenPositionRoot = m_AttriList.m_lstGameObj[0];
            m_TweenAlphaRoot = m_AttriList.m_lstGameObj[1];
            m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(m_AttriList.m_lstGameObj[2]);
            m_NameLabel = m_AttriList.m_lstLabel[0];
            m_TweenAlphaRoot.GetComponent<TweenAlpha>().onFinished.Add(new EventDelegate(RecycleItem));
        }
        m_ItemCtrl.ChangeItem(vItem, Utils.GetBitNumOfItemShowTypeList(Constant.ItemShowType.BW_ITEMSHOW_TYPE_ICON, Constant.ItemShowType.BW_ITEMSHOW_TYPE_COUNT, Constant.ItemShowType.BW_ITEMSHOW_TYPE_GET_PATH, Constant.ItemShowType.BW_ITEMSHOW_TYPE_LEVEL));
        m_ItemCtrl.ClearQualityEffect();
        m_NameLabel.text = vItem.GetName();
        // GetQuality is used as an index, so it must fall inside ColorManager.ItemQualityColor.
        UIManager.SetLabelColor(m_NameLabel, ColorManager.ItemQualityColor[vItem.GetQuality()]);
        TweenPosition[] tPList = m_TweenPositionRoot.GetComponents<TweenPosition>();
        for (int i = 0; i < tPList.Length; i++)
        {
            tPList[i].ResetToBeginning();
            tPList[i].PlayForward();
        }
        TweenAlpha[] EList = m_TweenAlphaRoot.GetComponents<TweenAlpha>();
        for (int i = 0; i < EList.Length; i++)
        {
            EList[i].ResetToBeginning();
            EList[i].PlayForward();
        }
    }
    public void RecycleItem()
    {
        // Parks the widget at local (200, 0) before handing it back to the pool.
        transform.localPosition = new Vector3(200, 0);
        if (m_Logic != null)
        {
            m_Logic.RecycleItem(this);
        }
    }
}
