/*
 * Shows queued on-screen notices by taking cached tips from the game's message tip manager and
 * placing them in a small pool of reusable notice rows. Awake wraps each child of the first object
 * in the attribute list as a MessageTipItem, and Start moves all of them into the available pool.
 * Update drains the tip queue in batches, spaced at least half a second apart. Items move between
 * m_lstAvailable and m_lstUsing: UpdateTips takes one from the end of the available list. An
 * item's Recycle, fired when its fade ends or forced by RecycleTop, returns it through the
 * RecyleItem callback.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Text;
using Games.Item;
using UnityEngine;
using Random = UnityEngine.Random;
#endregion

public class MessageTips : ComponentBase
{
    public List<MessageTipItem> m_lstLabel = new List<MessageTipItem>();

    public int m_DeltaItem = 15;

    public int m_DeltaBg = 15;

    public int m_AddDelta = 60;

    public int m_DeltaLabel = 20;

    private string _0xColorCodes = "[ffffffff]";

    public List<MessageTipItem> m_lstAvailable = new List<MessageTipItem>();

    public List<MessageTipItem> m_lstUsing = new List<MessageTipItem>();

    private bool m_bShowBossTips = false;

    private Dictionary<string, float> m_dicStr = new Dictionary<string, float>();

    private float m_FixedTime = 0f;

    private float m_fLastShowTime = 0f;

    private Vector3 m_ComLabelPos;

    private Vector3 m_MoneyLabelPos;

    public override void Awake()
    {
        // These fixed values replace whatever the field initializers or inspector set, so spacing
        // is decided here. The plain label sits 2 units in, and the money label sits 14 units in
        // to leave room for the icon.
        m_DeltaItem = 0;
        m_DeltaBg = 15;
        m_AddDelta = 60;
        m_DeltaLabel = 20;
        m_ComLabelPos = new Vector3(2f, 0f, 0f);
        m_MoneyLabelPos = new Vector3(14f, 0f, 0f);
        AttributeList component = GetAttrList();
        GameObject gameObject = component.m_lstGameObj[0];
        Transform transform = gameObject.transform;
        for (int j = 0; j < transform.childCount; j++)
        {
            Transform child = transform.GetChild(j);
            TweenAlpha tweenAlpha = child.GetComponent<TweenAlpha>();
            // The constructor needs "Label" and "ItemIcon" children and UISprite, TweenPosition
            // and TweenAlpha components on each child.
            MessageTipItem item = new MessageTipItem(child.gameObject, RecyleItem);
            m_lstLabel.Add(item);
        }
        // Event registration and pool filling both happen here, because Awake runs OnEnable and
        // Start itself.
        OnEnable();
        Start();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }
    /// <summary>
    /// Invoked by an item's Recycle, whether its fade finished or RecycleTop forced it, so the item
    /// becomes reusable and stops counting toward the visible stack.
    /// </summary>
    public void RecyleItem(MessageTipItem vObj)
    {
        m_lstAvailable.Add(vObj);
        m_lstUsing.Remove(vObj);
    }
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_SetMessageTipSpeed, SetMessageTipSpeed);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(
            EEventType.Event_SetMessageTipSpeed, SetMessageTipSpeed);
    }
    public override void OnDestroy()
    {
        OnDisable();
        m_lstLabel = null;
    }

    private void Start()
    {
        for (int j = 0; j < m_lstLabel.Count; j++)
        {
            m_lstAvailable.Add(m_lstLabel[j]);
        }
        // Sets the panel's sorting layer from the shared layer-name table.
        transform.GetComponent<UIPanel>().sortingLayerName = UIPathData.LayerName[7];
    }
    public override void Update()
    {
        if (LoadingWindow.IsLoading)
        {
            return;
        }
        MessageTipManager messageTipManager = GameManager.gameManager.MessagtTipManager;
        if (messageTipManager == null)
        {
            LogModule.ErrorLog("Message Tip Manager is Null !");
            return;
        }

        // The else branch clears the duplicate-suppression table once the queue is empty, so
        // suppression only lasts while a backlog exists.
        if (messageTipManager.ContainCachedTips())
        {
            // m_fLastShowTime starts at 0, so the first batch can show once Time.time passes 0.5.
            if (Time.time - m_fLastShowTime > 0.5f)
            {
                // With no free row, the oldest visible notice is recycled first so the loop below
                // gets at least one slot.
                if (m_lstAvailable.Count == 0)
                {
                    RecycleTop();
                }
                while (messageTipManager.ContainCachedTips())
                {
                    if (m_lstAvailable.Count == 0)
                    {
                        break;
                    }
                    CacheTipInfo tipInfo = messageTipManager.DequeueTips();
                    float endTime = 0f;
                    // NotFrequency tips with the same text are suppressed for 2 seconds. For
                    // example, a message shown at t=10 stores 12. The same text at t=11 is
                    // dequeued and discarded by the continue, which also leaves m_fLastShowTime
                    // untouched. At t=12.5 it shows again and the entry becomes 14.5.
                    if (tipInfo.Type == TipType.NotFrequency)
                    {
                        if (m_dicStr.TryGetValue(tipInfo.Message, out endTime))
                        {
                            if (endTime > Time.time)
                            {
                                continue;
                            }
                            m_dicStr[tipInfo.Message] = Time.time + 2f;
                        }
                        else
                        {
                            m_dicStr.Add(tipInfo.Message, Time.time + 2f);
                        }
                        UpdateTips(tipInfo);
                    }
                    else
                    {
                        UpdateTips(tipInfo);
                    }
                    m_fLastShowTime = Time.time;
                }

            }
        }
        else
        {
            m_dicStr.Clear();
        }

    }

    private void RecycleTop()
    {
        if (m_lstUsing.Count > 0)
        {
            MessageTipItem opp = m_lstUsing[0];
            opp.Recycle();
        }
    }

    private void UpdateTips(CacheTipInfo vCacheInfo)
    {
        // The pool is used last-in first-out.
        MessageTipItem item = m_lstAvailable[m_lstAvailable.Count - 1];
        m_lstAvailable.RemoveAt(m_lstAvailable.Count - 1);
        // At most four notices show at once. A fifth tip has already been dequeued from the
        // manager and taken from the pool, so it is dropped, that pool item is returned, and the
        // oldest visible notice is recycled.
        if (m_lstUsing.Count >= 0 && m_lstUsing.Count < 4)
        {
            m_lstUsing.Add(item);
            int count = 0;
            // The newest row gets index 0 and older rows get higher indices, so the stack shifts
            // upward. With three rows in use, the newest moves 0→38, the next 38→76 and the oldest
            // 76→114.
            for (int i = m_lstUsing.Count - 1; i >= 0; i--)
            {
                m_lstUsing[i].PlayTopMove(count);
                count++;
            }

            // The content picks the layout. An icon with a real quality gives the money layout, a
            // positive item id gives the item layout, and quality -1 gives plain text.
            if (!string.IsNullOrEmpty(vCacheInfo.ItemIcon) && vCacheInfo.Quality != -1)
            {
                UpdateShowMoneyTips(item, vCacheInfo);
            }
            else if (vCacheInfo.ItemId > 0)
            {
                UpdateShowItemTips(item, vCacheInfo);
            }
            else if (vCacheInfo.Quality == -1)
            {
                UpdateShowTips(item, vCacheInfo);
            }
        }
        else
        {
            m_lstAvailable.Add(item);
            RecycleTop();
        }
    }

    private void UpdateShowTips(MessageTipItem vItem, CacheTipInfo vCacheInfo)
    {
        string str = vCacheInfo.Message;
        UIManager.SetLabel(vItem.m_Label, str);
        vItem.m_Label.transform.localPosition = m_ComLabelPos;
        UIChecker.SetActive(vItem.m_ItemSp?.gameObject, false);
        // Plain text gets a fixed 100-unit margin, while item and money tips use m_AddDelta.
        vItem.m_Bg.width = vItem.m_Label.width + 100;
        vItem.m_Bg.alpha = 1f;
        vItem.m_TweenAlpha.ResetToBeginning();
        vItem.m_TweenAlpha.PlayForward();
    }

    private void UpdateShowItemTips(MessageTipItem vItem, CacheTipInfo vCacheInfo)
    {
        int itemQuality = -1;
        string itemName = null;
        ItemTool.GetItemNameAndQuality(vCacheInfo.ItemId, out itemName, out itemQuality);
        StringBuilder nameBuilder = MyStrBuilder.Get();
        // The quality of the cached tip picks the format, but the colour comes from the looked-up
        // itemQuality. Quality 7 shows a signed count, for example "name +5", "name -3" or "name
        // 0". Other qualities show "name x5".
        if (vCacheInfo.Quality == 7)
        {
            nameBuilder.Append(ChatTool.SetTextColor(_0xColorCodes, itemName));
            nameBuilder.Append(" ");
            if(vCacheInfo.Count > 0)
            {
                nameBuilder.Append("+");
            }
            nameBuilder.Append(vCacheInfo.Count);
        }
        else
        {
            nameBuilder.Append(ChatTool.SetTextColor(ColorManager.ItemQualityColor[itemQuality], itemName));
            nameBuilder.Append(" x");
            nameBuilder.Append(vCacheInfo.Count);
        }

        string tips = nameBuilder.ToString();
        MyStrBuilder.Recycle(nameBuilder);


        UIManager.SetLabel(vItem.m_Label, tips);
        vItem.m_Label.transform.localPosition = m_ComLabelPos;        
        vItem.m_ItemSp.gameObject.SetActive(false);
        // The background is the label width plus 60, since m_AddDelta is fixed in Awake.
        vItem.m_Bg.width = vItem.m_Label.width + m_AddDelta;
        vItem.m_Bg.alpha = 1f;
        vItem.m_TweenAlpha.ResetToBeginning();
        vItem.m_TweenAlpha.PlayForward();
    }

    private void UpdateShowMoneyTips(MessageTipItem vItem, CacheTipInfo vCacheInfo)
    {
        StringBuilder nameBuilder = MyStrBuilder.Get();
       
        // The format matches item tips, but there is no space before the sign, for example
        // "Message+5". The tip's own Quality indexes ItemQualityColor directly, so it must be a
        // valid index.
        if (vCacheInfo.Quality == 7)
        {
            nameBuilder.Append(ChatTool.SetTextColor(_0xColorCodes, vCacheInfo.Message));
            if (vCacheInfo.Count > 0)
            {
                nameBuilder.Append("+");
            }
            nameBuilder.Append(vCacheInfo.Count);
        }
        else
        {
            nameBuilder.Append(ChatTool.SetTextColor(ColorManager.ItemQualityColor[vCacheInfo.Quality], vCacheInfo.Message));
            nameBuilder.Append(" x");
            nameBuilder.Append(vCacheInfo.Count);
        }

        string tips = nameBuilder.ToString();
        MyStrBuilder.Recycle(nameBuilder);


        UIManager.SetLabel(vItem.m_Label, tips);
        vItem.m_ItemSp.gameObject.SetActive(true);
        vItem.m_Label.transform.localPosition = m_MoneyLabelPos;
        UIManager.SetSprite(vItem.m_ItemSp, vCacheInfo.ItemIcon);
        // The extra m_DeltaBg of 15 widens the background to fit the shown icon.
        vItem.m_Bg.width = vItem.m_Label.width + m_AddDelta + m_DeltaBg;
        vItem.m_Bg.alpha = 1f;
        vItem.m_TweenAlpha.ResetToBeginning();
        vItem.m_TweenAlpha.PlayForward();
    }

    private void SetMessageTipSpeed()
    {
        // The manager's interval becomes the fade duration of every row, including rows already
        // visible.
        for (int i = 0; i < m_lstLabel.Count; i++)
        {
            TweenAlpha alpha = m_lstLabel[i].m_TweenAlpha;
            alpha.duration = GameManager.gameManager.MessagtTipManager.TipsIntervalTime;
        }
    }
    /// <summary>
    /// 隐藏所有消息
    /// </summary>
    public void HideAllLabel()
    {
        // Only the backgrounds go transparent. The rows stay in their lists and any running tweens
        // continue.
        if (m_lstLabel.Count > 0)
        {
            for (int j = 0; j < m_lstLabel.Count; j++)
            {
                m_lstLabel[j].m_Bg.alpha = 0f;

            }
        }
    }

}


/// <summary>
/// Wraps one pooled notice row: its label, icon, background and the two tweens that move and fade
/// it.
/// </summary>
public class MessageTipItem
{
    GameObject gameObject;
    /// <summary>
    /// 文本
    /// </summary>
    public UILabel m_Label;
    /// <summary>
    /// 物品图标
    /// </summary>
    public UISprite m_ItemSp;
    /// <summary>
    /// 背景
    /// </summary>
    public UISprite m_Bg;
    /// <summary>
    /// 位置
    /// </summary>
    public TweenPosition m_TweenPos;
    /// <summary>
    /// 透明度
    /// </summary>
    public TweenAlpha m_TweenAlpha;

    public delegate void RecycleDel(MessageTipItem vObj);
    RecycleDel m_Del;

    public MessageTipItem(GameObject vGo, RecycleDel vDel)
    {
        this.gameObject = vGo;
        m_Label = vGo.transform.Find("Label").GetComponent<UILabel>();
        m_ItemSp = vGo.transform.Find("ItemIcon").GetComponent<UISprite>();
        m_Bg = vGo.GetComponent<UISprite>();
        // The background starts invisible until a tip is shown.
        m_Bg.alpha = 0;
        m_TweenPos = vGo.GetComponent<TweenPosition>();
        m_TweenAlpha = vGo.GetComponent<TweenAlpha>();
        // Each row returns itself to the owner's pool when its fade tween finishes.
        m_TweenAlpha.onFinished.Add(new EventDelegate(Recycle));
        m_Del = vDel;

    }

    /// <summary>
    /// The row is hidden and reset to the origin so that the next PlayTopMove starts from a clean
    /// state. The owner is then notified.
    /// </summary>
    public void Recycle()
    {
        m_Bg.alpha = 0;
        gameObject.gameObject.SetActive(false);
        gameObject.transform.localPosition = Vector3.zero;

        if (m_Del != null)
        {
            m_Del(this);
        }
    }

    public void PlayTopMove(int nIndex)
    {
        // This reactivates the row that Recycle deactivated.
        m_TweenPos.gameObject.SetActive(true);
        // The row slides up one 38-unit step from its slot. For example, nIndex 2 moves it from
        // (0,76,0) to (0,114,0).
        Vector3 from = nIndex * new Vector3(0f, 38f, 0f);
        Vector3 to = from + new Vector3(0f, 38f, 0f);
        m_TweenPos.ResetToBeginning();
        m_TweenPos.from = from;
        m_TweenPos.to = to;
        m_TweenPos.PlayForward();
    }
}
