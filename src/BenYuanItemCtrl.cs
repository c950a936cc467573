/*
 * Drives one slot's icon, quality frame, level text, select frame and combat arrow from an item
 * id, looking the id up in two data tables on every change. Child widgets are found by name once,
 * in Init. Every ChangeItem also calls Init, so the slot works even if it is filled before Awake
 * runs. The SetButton methods only set the flags that the single tip handler reads at click time.
 * On a click, the slot's position is moved into UI-root space to pick the side of the tip.
 */
using Shark;
using UnityEngine;

/// <summary>
/// A BenYuan item slot on a panel: icon and quality from the item's rows (Tab_CommonItem,
/// Tab_BenYuanItemBase), its level, a select frame and a combat-up arrow (m_Combat). Clicking it
/// shows the item (with or without buttons, as set) or only selects it.
/// </summary>
public class BenYuanItemCtrl : ComponentBase
{
    /// <summary>
    /// The quality sprite name is this prefix plus the quality number; e.g. quality 3 gives
    /// "quality_3".
    /// </summary>
    private const string QualitySpritePrefix = "quality_";

    public UISprite m_ItemIcon;
    public UISprite m_QualityIcon;
    public UILabel m_Level;
    public GameObject m_Select;
    public GameObject m_Combat;

    private SMDBenYuanItemUnit m_Item = null;
    private int m_ItemId = -1;
    private bool m_ShowBtn = true;
    private bool m_ShowGetPath = true;
    /// <summary>
    /// Guards Init so that widget lookup and click wiring run once, whether Awake or ChangeItem
    /// comes first.
    /// </summary>
    private bool m_bInited = false;
    private bool m_bSelect = false;

    public SMDBenYuanItemUnit Item
    {
        get { return m_Item; }
    }

    public int ItemId
    {
        get { return m_ItemId; }
    }

    public bool IsSelect
    {
        get { return m_bSelect; }
    }

    public override void Awake()
    {
        Init();
    }

    private void Init()
    {
        if (m_bInited)
        {
            return;
        }
        m_bInited = true;
        m_ItemIcon = Find<UISprite>("ItemIcon");
        m_QualityIcon = Find<UISprite>("QualityIcon");
        m_Level = Find<UILabel>("Level");
        Transform t = transform.Find("Select");
        m_Select = t != null ? t.gameObject : null;
        t = transform.Find("Combat");
        // With no Combat child a new empty GameObject is made, so after Init m_Combat holds an
        // object.
        m_Combat = t != null ? t.gameObject : new GameObject("Combat");
        // Wires the default click, which shows the tip with buttons.
        SetButtonOnBtnOnClic();
    }

    private T Find<T>(string name) where T : Component
    {
        Transform t = transform.Find(name);
        // A missing child gives null rather than an exception.
        return t != null ? t.GetComponent<T>() : null;
    }

    public void ChangeItem(SMDBenYuanItemUnit unit)
    {
        Init();
        m_Item = unit;
        // A null unit empties the slot: id -1 and level 0, so Show finds no rows.
        m_ItemId = unit != null ? unit.Id : -1;
        Show(unit != null ? unit.Level : 0);
    }

    /// <summary>Shows the item by id alone (a reward or a compound target).</summary>
    public void ChangeItem(int nItemId)
    {
        Init();
        m_Item = null;
        m_ItemId = nItemId;
        Show(0);
    }

    private void Show(int nLevel)
    {
        // Every change of item drops the selection.
        SetSelect(false);
        // Ids of 0 or below skip both lookups, so the icon gets an empty name and the quality
        // falls to 0.
        Tab_CommonItem common = m_ItemId > 0 ? DataInstance<Tab_CommonItem>.Instance.GetDataById(m_ItemId) : null;
        Tab_BenYuanItemBase tab = m_ItemId > 0 ? DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(m_ItemId) : null;
        UIManager.SetSprite(m_ItemIcon, common != null ? common.Icon : "");
        // Tab_BenYuanItemBase quality wins over Tab_CommonItem's; e.g. rows with 4 and 2 show
        // "quality_4", and with neither row the result is "quality_0".
        int quality = tab != null ? tab.Quality : (common != null ? common.Quality : 0);
        UIManager.SetSprite(m_QualityIcon, QualitySpritePrefix + quality);
        // A level of 5 shows as "+5"; zero or below shows nothing.
        UIManager.SetLabel(m_Level, nLevel > 0 ? "+" + nLevel : "");
        if (m_Combat != null)
        {
            m_Combat.SetActive(false);
        }
    }

    public void SetSelect(bool bSelect)
    {
        m_bSelect = bSelect;
        if (m_Select != null)
        {
            m_Select.SetActive(bSelect);
        }
    }

    /// <summary>
    /// Only stores the flag read at click time; the click wiring is left as it is.
    /// </summary>
    public void IsShowBtn(bool bShow)
    {
        m_ShowBtn = bShow;
    }

    public void SetGetPath(bool bShow)
    {
        m_ShowGetPath = bShow;
    }

    private void SetClick(EventDelegate.Callback callback)
    {
        UIButton button = gameObject.GetComponent<UIButton>();
        if (button == null)
        {
            button = gameObject.AddComponent<UIButton>();
        }
        // Earlier handlers are cleared, so repeated wiring leaves exactly one callback, and a null
        // callback leaves the button with none.
        button.onClick.Clear();
        if (callback != null)
        {
            button.onClick.Add(new EventDelegate(callback));
        }
    }

    public void SetButtonOnBtnOnClic()
    {
        m_ShowBtn = true;
        SetClick(OnClickShowTips);
    }

    /// <summary>
    /// Wires the same tip handler as the default; only the button flag differs.
    /// </summary>
    public void SetButtonNoneBtnOnClick()
    {
        m_ShowBtn = false;
        SetClick(OnClickShowTips);
    }

    public void SetButtonAuctionBtnOnClick()
    {
        m_ShowBtn = false;
        SetClick(OnClickShowTips);
    }

    /// <summary>
    /// Also turns off the get-path, which none of the other SetButton methods turn back on; only
    /// SetGetPath does.
    /// </summary>
    public void SetButtonBtnOnClickByAuction()
    {
        m_ShowBtn = false;
        m_ShowGetPath = false;
        SetClick(OnClickShowTips);
    }

    /// <summary>Shows the item as a common item tip, with the buttons and get-path as set.</summary>
    private void OnClickShowTips()
    {
        // A slot without an id shows no tip.
        if (m_ItemId <= 0)
        {
            return;
        }
        // The tip gets a new one-count item built from the id rather than m_Item, so the slot's
        // level is not passed on.
        Games.Item.CItem item = new Games.Item.CItem();
        item.ItemId = m_ItemId;
        item.ItemCount = 1;
        // Slot position in the first UI root's local space; a point at or left of the root centre
        // (x <= 0) passes true as the side flag.
        Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(transform.position);
        TipsManager.Instance.ShowCommonItemTips(item, pos.x <= 0, pos, m_ShowBtn, m_ShowGetPath);
    }
}
