/*
 * Drives one equipment slot widget. Init runs once and caches child objects found by fixed names.
 * ChangeItem, given either an equipment unit or a bare id, calls Refresh. Refresh looks up both
 * tables by id, sets the icon, quality sprite and star count, and turns off the select frame and
 * combat arrow. The other setters toggle single child objects, so they only hold if applied after
 * ChangeItem. A click either opens an item tip through the default UIButton handler or calls a
 * UIEventListener delegate set by SetBtnOnClickSelect.
 */
using Shark;
using UnityEngine;

/// <summary>
/// An old-god (GuShen) equipment slot: icon and quality from Tab_CommonItem and
/// Tab_OldGodItemBase (ItemBase), its stars, a combat-up arrow, a "new" title, a select frame, the
/// bag background and a quality effect. A click shows the piece as an item tip, or calls the
/// select handler set by SetBtnOnClickSelect.
/// </summary>
public class GuShenItemCtrl : ComponentBase
{
    /// <summary>
    /// ItemUnit is null when the slot was filled by id only, and an ItemId of -1 marks an empty
    /// slot.
    /// </summary>
    public SMDOldGodItemUnit ItemUnit = null;
    public Tab_OldGodItemBase ItemBase = null;
    public int ItemId = -1;

    private UISprite m_Icon;
    private UISprite m_Quality;
    private UILabel m_Star;
    private GameObject m_StarRoot;
    private GameObject m_Arrow;
    private GameObject m_NewTitle;
    private GameObject m_Select;
    private GameObject m_BagBg;
    private GameObject m_QualityEffect;
    private bool m_bShowBtn = true;
    /// <summary>
    /// Init is called from Awake, the bag background setter and both ChangeItem overloads, and
    /// m_bInited limits it to one run, so a slot changed before Awake still works.
    /// </summary>
    private bool m_bInited = false;

    public bool IsShowBagItemBg
    {
        get { return m_BagBg != null && m_BagBg.activeSelf; }
        // Init runs first so the setter works even before Awake.
        set { Init(); if (m_BagBg != null) m_BagBg.SetActive(value); }
    }

    public override void Awake() { Init(); }

    private void Init()
    {
        if (m_bInited) return;
        m_bInited = true;
        m_Icon = Find<UISprite>("ItemIcon");
        m_Quality = Find<UISprite>("QualityIcon");
        m_Star = Find<UILabel>("Star");
        m_StarRoot = FindObj("StarRoot");
        m_Arrow = FindObj("Arrow");
        m_NewTitle = FindObj("New");
        m_Select = FindObj("Select");
        m_BagBg = FindObj("BagBg");
        m_QualityEffect = FindObj("QualityEffect");
        // The default tip click is part of one-time setup, and SetBtnOnClickSelect replaces it
        // later.
        SetDefaultButtonClick();
    }

    /// <summary>
    /// A missing child gives null, and Show skips null objects.
    /// </summary>
    private T Find<T>(string name) where T : Component { Transform t = transform.Find(name); return t != null ? t.GetComponent<T>() : null; }
    private GameObject FindObj(string name) { Transform t = transform.Find(name); return t != null ? t.gameObject : null; }
    private static void Show(GameObject go, bool b) { if (go != null) go.SetActive(b); }

    public void ChangeItem(SMDOldGodItemUnit unit)
    {
        Init();
        ItemUnit = unit;
        // Stars come from the unit's StarCount, so the id-only overload and a null unit show none.
        Refresh(unit != null ? unit.Id : -1, unit != null ? unit.StarCount : 0);
    }

    public void ChangeItem(int nItemId)
    {
        Init();
        ItemUnit = null;
        Refresh(nItemId, 0);
    }

    private void Refresh(int nItemId, int nStar)
    {
        ItemId = nItemId;
        // Only ids above 0 are looked up, so an empty slot keeps ItemBase null.
        ItemBase = nItemId > 0 ? DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(nItemId) : null;
        Tab_CommonItem common = nItemId > 0 ? DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId) : null;
        UIManager.SetSprite(m_Icon, common != null ? common.Icon : "");
        // Quality 3 gives the sprite "quality_3", and a missing row gives "quality_0".
        UIManager.SetSprite(m_Quality, "quality_" + (ItemBase != null ? ItemBase.Quality : 0));
        UIManager.SetLabel(m_Star, nStar > 0 ? nStar.ToString() : "");
        // Every change of item clears the select frame and arrow, so callers must set them again
        // afterwards.
        SetSelect(false);
        CanShowCombatArrow(false);
    }

    public int GetQuality() { return ItemBase != null ? ItemBase.Quality : 0; }
    public void CanShowCombatArrow(bool bShow) { Show(m_Arrow, bShow); }
    /// <summary>
    /// When shown, the star label is overwritten with nStar, and a value of 0 appears as "0".
    /// </summary>
    public void IsShowStarRoot(bool bShow, int nStar = 0) { Show(m_StarRoot, bShow); if (bShow) UIManager.SetLabel(m_Star, nStar.ToString()); }
    public void SetNewTitle(bool bShow) { Show(m_NewTitle, bShow); }
    public void SetSelect(bool bSelect) { Show(m_Select, bSelect); }
    public void ShowQualityEffect(bool bShow) { Show(m_QualityEffect, bShow); }
    public void IsShowBtn(bool bShow) { m_bShowBtn = bShow; }

    private UIButton Button
    {
        // Gets the UIButton or adds one, so either click setup works whichever runs first.
        get { UIButton b = gameObject.GetComponent<UIButton>(); return b != null ? b : gameObject.AddComponent<UIButton>(); }
    }

    public void SetDefaultButtonClick()
    {
        UIButton b = Button;
        b.onClick.Clear();
        b.onClick.Add(new EventDelegate(OnBtnOnClick));
    }

    public void SetBtnOnClickSelect(UIEventListener.VoidDelegate onSelect)
    {
        Button.onClick.Clear();
        // After the clear, clicks go only to the given delegate through UIEventListener.
        UIEventListener.Get(gameObject).onClick = onSelect;
    }

    public void OnBtnOnClick()
    {
        // Clicks on an empty slot do nothing.
        if (ItemId <= 0) return;
        Games.Item.CItem item = new Games.Item.CItem();
        item.ItemId = ItemId;
        item.ItemCount = 1;
        // A slot at or left of the first UIRoot's center (local x <= 0) passes true as the tip's
        // side flag.
        Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(transform.position);
        TipsManager.Instance.ShowCommonItemTips(item, pos.x <= 0, pos, m_bShowBtn, false);
    }
}
