/*
 * Drives one cell that shows a ShenWang ZhanJia equipment. SetItem stores the equipment, the
 * slot's component and the null-click handler. It then fills the Icon and Quality sprites from
 * Tab_CommonItem and Tab_ShenWangZhanJiaEquip, sets the click handler and recomputes the Combat
 * label. The Is and Set methods toggle named child objects or the flags that OnClick reads. On
 * click, an empty cell passes its component to the null-click handler, and a filled cell opens the
 * ZhanJia equipment tips placed from its UIRoot position. Children are found by name on each call,
 * and a missing child is skipped.
 */
using System;
using Shark;
using UnityEngine;

/// <summary>
/// Cell of a ShenWang war armour (ZhanJia) equipment: icon, quality, combat, equipped, red point and
/// selection marks. An empty equipment slot (component) calls its null-click handler; a filled one
/// opens the equipment tips, with or without buttons as set.
/// </summary>
public class ZhanJiaItemCtrl : ComponentBase
{
    private SMDShenWangEquip m_Item = null;
    /// <summary>
    /// Holds -1 when no component was given.
    /// </summary>
    private int m_Component = -1;
    private int m_SeasonId = -1;
    private Action<int> m_OnNullClick = null;
    private bool m_ShowBtn = true;
    private bool m_IsEquiped = false;
    private bool m_IsSelect = false;
    /// <summary>
    /// When false, OnClick returns at once for both empty and filled cells.
    /// </summary>
    private bool m_ClickEnabled = true;

    public SMDShenWangEquip Item
    {
        get { return m_Item; }
    }

    private Transform Child(string name)
    {
        return transform.Find(name);
    }

    private void ShowChild(string name, bool bShow)
    {
        Transform t = Child(name);
        if (t != null) t.gameObject.SetActive(bShow);
    }

    public void SetItem(SMDShenWangEquip item, int nComponent = -1, Action<int> onNullClick = null, int nSeasonId = -1)
    {
        m_Item = item;
        m_Component = nComponent;
        m_OnNullClick = onNullClick;
        m_SeasonId = nSeasonId;
        // Both tables are looked up with the same item.TabId.
        Tab_ShenWangZhanJiaEquip tab = item != null ? DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(item.TabId) : null;
        Tab_CommonItem common = item != null ? DataInstance<Tab_CommonItem>.Instance.GetDataById(item.TabId) : null;
        Transform icon = Child("Icon");
        // With no item or no common row, the icon gets an empty sprite name.
        if (icon != null) UIManager.SetSprite(icon.GetComponent<UISprite>(), common != null ? common.Icon : "");
        Transform quality = Child("Quality");
        // Quality 3 gives the sprite "quality_3". A missing table row gives "quality_0".
        if (quality != null) UIManager.SetSprite(quality.GetComponent<UISprite>(), "quality_" + (tab != null ? tab.Quality : 0));
        // Each SetItem resets onClick to OnClick and replaces a handler set earlier through
        // SetButtonClick. Call SetButtonClick after SetItem to keep that handler.
        UIEventListener.Get(gameObject).onClick = OnClick;
        UpdateCombat();
    }

    /// <summary>The same, with a click on the empty slot that does not need the slot's component.</summary>
    public void SetItem(SMDShenWangEquip item, int nComponent, Action onNullClick, int nSeasonId = -1)
    {
        // Wraps the parameterless handler so it ignores the component value that OnClick passes.
        SetItem(item, nComponent, onNullClick != null ? (Action<int>)(c => onNullClick()) : null, nSeasonId);
    }

    public void SetItem(int nComponent, SMDShenWangEquip item)
    {
        // Same call with the argument order swapped and no null-click handler.
        SetItem(item, nComponent);
    }

    public void SetItemWithSeason(SMDShenWangEquip item, int nSeasonId)
    {
        // The component comes from the item itself, so an empty cell gets -1.
        SetItem(item, item != null ? item.Component : -1, (Action<int>)null, nSeasonId);
    }

    /// <summary>
    /// The combat value of the equipment's attributes.
    /// </summary>
    public void UpdateCombat()
    {
        Transform combat = Child("Combat");
        if (combat == null)
        {
            return;
        }
        Tab_ShenWangZhanJiaEquip tab = m_Item != null ? DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(m_Item.TabId) : null;
        float value = 0;
        // Pairs ids and values by index, stops at the shorter list, and sums each pair's combat
        // from Utils.GetAttrCombat.
        for (int i = 0; tab != null && i < tab.AttrIdList.Count && i < tab.AttrValueList.Count; i++)
        {
            value += Utils.GetAttrCombat(tab.AttrIdList[i], tab.AttrValueList[i]);
        }
        // The sum is cut to a whole number, so 1234.9 shows as 1234. Without a table row the label
        // is empty.
        UIManager.SetLabel(combat.GetComponent<UILabel>(), tab != null ? ((long)value).ToString() : "");
    }

    public void IsShowBtn(bool bIsShow) { m_ShowBtn = bIsShow; }
    public void IsEquiped(bool bIsEquiped) { m_IsEquiped = bIsEquiped; ShowChild("Equiped", bIsEquiped); }
    public void IsShowCombat(bool bIsShow) { ShowChild("Combat", bIsShow); }
    public void IsShowRedPoint(bool bShow) { ShowChild("RedPoint", bShow); }

    public void SetSelect(bool bSelect)
    {
        m_IsSelect = bSelect;
        ShowChild("Select", bSelect);
    }

    public void SetNoneBtnOnClick() { m_ShowBtn = false; m_ClickEnabled = true; }
    /// <summary>
    /// Only OnClick checks this flag, so a handler set through SetButtonClick still runs.
    /// </summary>
    public void SetBtnOnClickNone() { m_ClickEnabled = false; }
    public void SetBtnOnClickNoneBtnAndNoneGetPath() { m_ShowBtn = false; m_ClickEnabled = true; }

    public void SetButtonClick(UIEventListener.VoidDelegate del)
    {
        UIEventListener.Get(gameObject).onClick = del;
    }

    /// <summary>
    /// A double-click runs the same OnClick as a single click.
    /// </summary>
    public void SetEquipDoubleClick() { UIEventListener.Get(gameObject).onDoubleClick = OnClick; }
    public void SetUnEquipDoubleClick() { UIEventListener.Get(gameObject).onDoubleClick = OnClick; }

    private void OnClick(GameObject go)
    {
        if (!m_ClickEnabled)
        {
            return;
        }
        if (m_Item == null)
        {
            if (m_OnNullClick != null)
            {
                // The component is passed so that one shared handler can tell which empty slot was
                // clicked.
                m_OnNullClick(m_Component);
            }
            return;
        }
        // The position is taken relative to the first UIRoot. The test pos.x <= 0 is passed as the
        // second tips argument.
        Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(transform.position);
        TipsManager.Instance.ShowZhanJiaEquipTips(pos, pos.x <= 0, m_ShowBtn, m_IsEquiped, m_Item, false);
    }
}
