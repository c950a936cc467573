using System.Collections.Generic;

/// <summary>
/// Queues the floating tips; MessageTips takes them off the queue and shows them.
/// </summary>
public class MessageTipManager
{
    private Queue<CacheTipInfo> m_CachedTips = new Queue<CacheTipInfo>();

    /// <summary>Items that fly to the bag, waiting for the fly effect UI (Event_CreateItemFlyEffect adds one).</summary>
    private Queue<Games.Item.CItem> m_ItemFlyEffects = new Queue<Games.Item.CItem>();

    public MessageTipManager()
    {
        CEventManager.Instance.RegisterEvent<Games.Item.CItem>(EEventType.Event_CreateItemFlyEffect, AddItemFlyEffect);
    }

    /// <summary>Queues the item for the fly effect and wakes the effect UI.</summary>
    public void AddItemFlyEffect(Games.Item.CItem item)
    {
        if (item == null)
        {
            return;
        }
        m_ItemFlyEffects.Enqueue(item);
        CEventManager.Instance.FireEvent(EEventType.Event_PlayItemFlyEffect);
    }

    public bool ContainItemFlyEffect()
    {
        return m_ItemFlyEffects.Count > 0;
    }

    public Games.Item.CItem DequeueItemFlyEffect()
    {
        return m_ItemFlyEffects.Count > 0 ? m_ItemFlyEffects.Dequeue() : null;
    }

    /// <summary>Seconds each floating tip takes to fade.</summary>
    public float TipsIntervalTime = 1.5f;

    /// <summary>New equipment waiting to be offered by the equipment tip (EquipMessageTips).</summary>
    public Queue<Games.Item.CItem> CacheEquipTips = new Queue<Games.Item.CItem>();

    /// <summary>Tips still waiting belong to the old scene: they are dropped.</summary>
    public void OnChangeScenClearTips()
    {
        m_CachedTips.Clear();
        CacheEquipTips.Clear();
        m_ItemFlyEffects.Clear();
    }

    private static MessageTipManager Current
    {
        get { return GameManager.gameManager != null ? GameManager.gameManager.MessagtTipManager : null; }
    }

    private static void Enqueue(CacheTipInfo info)
    {
        MessageTipManager mgr = Current;
        if (mgr != null)
        {
            mgr.Add(info);
        }
    }

    // The window of the floating tips (MessageTips) opens with the first tip, and again after a close.
    private void Add(CacheTipInfo info)
    {
        m_CachedTips.Enqueue(info);
        if (UIManager.Instance() != null && UIManager.GetUIByUIInfo((int)EUIType.MessageTip) == null)
        {
            UIManager.ShowUI((int)EUIType.MessageTip);
        }
    }

    public static void ShowTips(string message, params object[] args)
    {
        if (string.IsNullOrEmpty(message))
        {
            return;
        }
        // A key "#{id}" (as the callers pass it) shows its Tab_StrDictionary row.
        message = StrDictionary.GetServerDictionaryFormatString(message);
        CacheTipInfo info = new CacheTipInfo();
        info.Type = TipType.NotFrequency;
        info.Message = args != null && args.Length > 0 ? string.Format(message, args) : message;
        Enqueue(info);
    }

    public static void ShowTips(int nDicId, params object[] args)
    {
        ShowTips(StrDictionary.GetClientDictionaryString(nDicId, args));
    }

    public static void ShowTips(long nDicId, params object[] args)
    {
        ShowTips((int)nDicId, args);
    }

    public static void ShowItemTips(int nItemId, long nCount = 1)
    {
        CacheTipInfo info = new CacheTipInfo();
        info.ItemId = nItemId;
        info.Count = nCount;
        info.Quality = 0;
        Enqueue(info);
    }

    public static void ShowMoneyTips(string name, string icon, int nQuality, long nCount)
    {
        CacheTipInfo info = new CacheTipInfo();
        info.Message = name;
        info.ItemIcon = icon;
        info.Quality = nQuality;
        info.Count = nCount;
        Enqueue(info);
    }

    public void ShowTip(string message)
    {
        if (!string.IsNullOrEmpty(message))
        {
            CacheTipInfo info = new CacheTipInfo();
            info.Type = TipType.NotFrequency;
            info.Message = message;
            Add(info);
        }
    }

    public bool ContainCachedTips()
    {
        return m_CachedTips.Count > 0;
    }

    public CacheTipInfo DequeueTips()
    {
        return m_CachedTips.Dequeue();
    }

    public void CleanUp()
    {
        m_CachedTips.Clear();
    }
}
