/*
 * Drives one item cell: InitWidgets finds its child widgets once and gives the cell a UIButton
 * whose default click shows tips, ChangeItem redraws everything for a CItem and a bit number, and
 * the other setters adjust single parts afterwards. ChangeItem resets selection, so per-cell marks
 * must be set after it, while a need count from SetNeedCount is kept and reapplied on each later
 * ChangeItem. Clicks run through either the UIButton list or a UIEventListener delegate, and
 * ShowTips chooses between select-only, toggling and opening tips.
 */
using System.Collections.Generic;
using UnityEngine;
using Shark;
using Games.Item;

/// <summary>
/// Grid cell for one item: icon, quality frame and effect, count, name, bind mark, selection and
/// lock marks. The bit number from Utils.GetBitNumOfItemShowTypeList picks which parts show (bit 0
/// count, 1 name, 2 bind, 3 quality effect, 4 combat, 5 get path in the tips). A click opens the
/// item's tips, with or without their buttons and get-path as the Set...OnClick methods choose.
/// </summary>
public class UIItemCtrl : ComponentBase
{
    /// <summary>
    /// Bit positions tested by ShowBit against the bit number passed to ChangeItem.
    /// </summary>
    private const int BIT_COUNT = 0;
    private const int BIT_NAME = 1;
    private const int BIT_BIND = 2;
    private const int BIT_QUALITY_EFFECT = 3;
    private const int BIT_COMBAT = 4;
    private const int BIT_GET_PATH = 5;

    public UISprite m_ItemIcon;
    public UISprite m_QualityIcon;
    public UILabel m_ItemCount;
    public UILabel m_ItemName;
    public UILabel m_MoneyDesc;
    public UILabel m_Combat;
    public UILabel m_TmpTime;
    public GameObject m_Bind;
    public GameObject m_AddSprite;
    public UIButton m_Button;
    private GameObject m_Select;
    private GameObject m_Lock;
    private GameObject m_Mask;
    private GameObject m_Equiped;
    private GameObject m_Better;
    private GameObject m_Background;

    /// <summary>
    /// Read when a click happens, not when a handler is set; ChangeItem overwrites it from bit 5,
    /// so SetShowGetWay only lasts until the next ChangeItem.
    /// </summary>
    public bool m_ShowGetPath = true;
    /// <summary>
    /// When true, every click through ShowTips plays the UI button sound first.
    /// </summary>
    public bool m_IsNeedSound = false;
    public bool m_isPopTipActivity = false;
    /// <summary>
    /// Shown as the combat value by ChangeItem when it is above 0 and bit 4 is on.
    /// </summary>
    public long FakeComabtValue = 0;
    public EEquipPoint OtherEquipPoint = (EEquipPoint)(-1);

    private CItem m_Item = null;
    private int m_BitNum = -1;
    private int m_EquipPoint = -1;
    private bool m_IsSelect = false;
    private bool m_ShowBtn = true;
    /// <summary>
    /// Set by SetCustomSelect and cleared by no method here; from then on each click toggles
    /// selection before tips open.
    /// </summary>
    private bool m_CustomSelect = false;
    /// <summary>
    /// Once set by SetOnlySetSelectTrueOnClick, clicks only select the cell and no tips open; no
    /// method here clears it.
    /// </summary>
    private bool m_OnlySelectOnClick = false;
    private UIAtlas m_RoleAtlas = null;
    private bool m_Inited = false;
    /// <summary>
    /// -1 until SetNeedCount runs; afterwards ChangeItem reapplies the need text with the stored
    /// show-own and color choices.
    /// </summary>
    private int m_NeedCount = -1;
    private bool m_NeedShowOwn = true;
    private bool m_NeedColor = false;

    public CItem Item
    {
        get { return m_Item; }
    }

    public bool IsSelect
    {
        get { return m_IsSelect; }
    }

    public override void Awake()
    {
        InitWidgets();
    }

    /// <summary>
    /// Called by Awake and at the start of public setters, so the cell works even if a setter runs
    /// first; m_Inited makes every later call return at once.
    /// </summary>
    private void InitWidgets()
    {
        if (m_Inited)
        {
            return;
        }
        m_Inited = true;
        m_ItemIcon = FindComp<UISprite>("ItemIcon");
        m_QualityIcon = FindComp<UISprite>("QualityIcon");
        m_ItemCount = FindComp<UILabel>("ItemCountTxt");
        m_ItemName = FindComp<UILabel>("ItemName");
        m_MoneyDesc = FindComp<UILabel>("MoneyDesc");
        m_Combat = FindComp<UILabel>("Combat");
        m_TmpTime = FindComp<UILabel>("TmpTime");
        m_Bind = FindObj("Bind");
        m_AddSprite = FindObj("AddSprite");
        m_Select = FindObj("Select");
        m_Lock = FindObj("Lock");
        m_Mask = FindObj("Mask");
        m_Equiped = FindObj("Equiped");
        m_Better = FindObj("Better");
        m_Background = FindObj("Background");
        // A cell without a UIButton gets one added, so m_Button is set after this and the click
        // setters can use it directly.
        m_Button = gameObject.GetComponent<UIButton>();
        if (m_Button == null)
        {
            m_Button = gameObject.AddComponent<UIButton>();
        }
        SetDefaultButtonClick();
    }

    /// <summary>
    /// Finds a child by path name; a missing child gives null, which SetObjActive and the explicit
    /// null checks accept.
    /// </summary>
    private GameObject FindObj(string name)
    {
        Transform t = transform.Find(name);
        return t != null ? t.gameObject : null;
    }

    private T FindComp<T>(string name) where T : Component
    {
        Transform t = transform.Find(name);
        return t != null ? t.GetComponent<T>() : null;
    }

    /// <summary>
    /// With m_BitNum 3 (binary 11) only count and name show, since bits 2 to 5 are clear; -1 shows
    /// everything.
    /// </summary>
    private bool ShowBit(int bit)
    {
        return m_BitNum == -1 || (m_BitNum & (1 << bit)) != 0;
    }

    private static void SetObjActive(GameObject go, bool bActive)
    {
        if (go != null)
        {
            go.SetActive(bActive);
        }
    }

    #region item

    public void ChangeItem(CItem item, int nBitNum = -1, int nEquipPoint = -1)
    {
        InitWidgets();
        m_Item = item;
        m_BitNum = nBitNum;
        m_EquipPoint = nEquipPoint;
        // Selection and the add sprite are reset on every change, so callers set them after this
        // call.
        SetSelect(false);
        SetObjActive(m_AddSprite, false);

        // An empty cell clears icon, labels, bind mark and effect and returns early, before
        // m_ShowGetPath is updated from the bits.
        if (m_Item == null || m_Item.ItemId <= 0)
        {
            UIManager.SetSprite(m_ItemIcon, "");
            UIManager.SetSprite(m_QualityIcon, "quality_0");
            UIManager.SetLabel(m_ItemCount, "");
            UIManager.SetLabel(m_ItemName, "");
            UIManager.SetLabel(m_Combat, "");
            SetObjActive(m_Bind, false);
            ClearQualityEffect();
            return;
        }

        Tab_CommonItem tab = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_Item.ItemId);
        // The role atlas replaces the icon's atlas only when one was given through SetRolaAtlas
        // and an equip point is passed.
        if (m_ItemIcon != null && m_RoleAtlas != null && m_EquipPoint >= 0)
        {
            m_ItemIcon.atlas = m_RoleAtlas;
        }
        UIManager.SetSprite(m_ItemIcon, tab != null ? tab.Icon : "");
        SetItemQuality();
        // A count of 1 shows nothing; only counts above 1 are written, through GetBigValueString.
        UIManager.SetLabel(m_ItemCount, ShowBit(BIT_COUNT) && m_Item.ItemCount > 1 ? GetBigValueString(m_Item.ItemCount, m_Item.ItemId) : "");
        UIManager.SetLabel(m_ItemName, ShowBit(BIT_NAME) && tab != null ? tab.Name : "");
        SetObjActive(m_Bind, ShowBit(BIT_BIND) && m_Item.BindFlag);
        // Reapplies a stored need so it overwrites the plain count just written.
        if (m_NeedCount >= 0)
        {
            SetNeedCount(m_NeedCount, m_NeedShowOwn, m_NeedColor);
        }
        // The combat label is written only when bit 4 is on and FakeComabtValue is positive.
        if (ShowBit(BIT_COMBAT) && FakeComabtValue > 0)
        {
            SetCombat(FakeComabtValue);
        }
        m_ShowGetPath = ShowBit(BIT_GET_PATH);
        if (ShowBit(BIT_QUALITY_EFFECT))
        {
            SetQualityEffect();
        }
        else
        {
            ClearQualityEffect();
        }
    }

    public void SetItemQuality()
    {
        if (m_Item == null)
        {
            return;
        }
        Tab_CommonItem tab = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_Item.ItemId);
        if (tab != null)
        {
            UIManager.SetItemQualityIcon(m_QualityIcon, tab.Quality);
        }
    }

    /// <summary>
    /// Writes the given text rather than the table name, colors it by the item's quality when the
    /// item has a row, and forces the label visible.
    /// </summary>
    public void SetItemNameAndQualityColor(string name)
    {
        InitWidgets();
        UIManager.SetLabel(m_ItemName, name);
        if (m_Item != null)
        {
            Tab_CommonItem tab = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_Item.ItemId);
            if (tab != null)
            {
                UIManager.SetLabelColorByQuality(m_ItemName, tab.Quality);
            }
        }
        SetObjActive(m_ItemName != null ? m_ItemName.gameObject : null, true);
    }

    public void SetQualityEffect()
    {
        if (m_Item == null)
        {
            return;
        }
        Tab_CommonItem tab = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_Item.ItemId);
        Transform boxTr = transform.Find("QualityEffect");
        if (tab != null && boxTr != null)
        {
            // The effect is drawn three depth steps above the icon, or at depth 3 if there is no
            // icon, so it lies over the artwork.
            QualityEffect box = this.CheckAndAddComp<QualityEffect>(boxTr.gameObject, true, null);
            box.SetQualityEffect(tab.Quality, 0, m_ItemIcon != null ? m_ItemIcon.depth + 3 : 3, 1f);
        }
    }

    public void ClearQualityEffect()
    {
        // Looks up the same QualityEffect child as SetQualityEffect; a cell without that child
        // does nothing.
        Transform boxTr = transform.Find("QualityEffect");
        if (boxTr != null)
        {
            QualityEffect box = this.CheckAndAddComp<QualityEffect>(boxTr.gameObject, true, null);
            box.ClearEffect();
        }
    }

    public void SetRolaAtlas(UIAtlas atlas)
    {
        m_RoleAtlas = atlas;
    }

    public string GetBigValueString(long value, int nItemId = 0)
    {
        return Utils.GetBigValueString(value);
    }

    #endregion

    #region labels and marks

    public void SetCountLabel(string text)
    {
        InitWidgets();
        UIManager.SetLabel(m_ItemCount, text);
        // Forces the count label visible even if an earlier state hid it.
        SetObjActive(m_ItemCount != null ? m_ItemCount.gameObject : null, true);
    }

    public void SetCountLabelSize(int size)
    {
        if (m_ItemCount != null)
        {
            m_ItemCount.fontSize = size;
        }
    }

    /// <summary>
    /// Shows the item's count (the owned count its caller set) against nNeed ("own/need"); with
    /// bColor the own count is red when it falls short. The need is kept, so an item set later by
    /// ChangeItem shows it too.
    /// </summary>
    public void SetNeedCount(int nNeed, bool bShowOwn = true, bool bColor = false)
    {
        InitWidgets();
        m_NeedCount = nNeed;
        m_NeedShowOwn = bShowOwn;
        m_NeedColor = bColor;
        // The need and flags are stored before this check, so a call on an empty cell still takes
        // effect on the next ChangeItem.
        if (m_Item == null || m_Item.ItemId <= 0)
        {
            return;
        }
        long own = m_Item.ItemCount;
        string text;
        if (!bShowOwn)
        {
            text = nNeed.ToString();
        }
        else if (bColor)
        {
            // With own 3 and need 5 this gives [ff0a0a]3[-]/5; with own 7 it gives [ffffff]7[-]/5,
            // the tag wrapping only the own count.
            text = (own >= nNeed ? "[ffffff]" : "[ff0a0a]") + own + "[-]/" + nNeed;
        }
        else
        {
            text = own + "/" + nNeed;
        }
        SetCountLabel(text);
    }

    public void SetCombat(long combat, bool bShow = true, bool bShowAdd = false, int nType = 0)
    {
        InitWidgets();
        // Combat 120 with bShowAdd gives +120; the label is then shown or hidden by bShow.
        UIManager.SetLabel(m_Combat, (bShowAdd ? "+" : "") + combat);
        SetObjActive(m_Combat != null ? m_Combat.gameObject : null, bShow);
    }

    public void SetSelect(bool bSelect)
    {
        m_IsSelect = bSelect;
        SetObjActive(m_Select, bSelect);
    }

    public void SetCustomSelect(bool bSelect)
    {
        m_CustomSelect = true;
        SetSelect(bSelect);
    }

    public void SetLock(bool bLock)
    {
        SetObjActive(m_Lock, bLock);
    }

    public void SetMask(bool bMask)
    {
        SetObjActive(m_Mask, bMask);
    }

    public void SetEquiped(bool bEquiped)
    {
        SetObjActive(m_Equiped, bEquiped);
    }

    public void ShowBetterEffect(bool bBetter)
    {
        SetObjActive(m_Better, bBetter);
    }

    public void ShowAddSprite(bool bShow, bool bHideIcon = true)
    {
        SetObjActive(m_AddSprite, bShow);
        // The icon is cleared only when the add sprite is shown and bHideIcon holds; hiding the
        // add sprite later leaves the icon empty until ChangeItem runs.
        if (bShow && bHideIcon)
        {
            UIManager.SetSprite(m_ItemIcon, "");
        }
    }

    public void SetBackgroundNone()
    {
        SetObjActive(m_Background, false);
    }

    public void SetGray()
    {
        if (m_ItemIcon != null)
        {
            m_ItemIcon.color = Color.black;
        }
    }

    public void ClearGray()
    {
        if (m_ItemIcon != null)
        {
            m_ItemIcon.color = Color.white;
        }
    }

    public void SetShowGetWay(bool bShow)
    {
        m_ShowGetPath = bShow;
    }

    #endregion

    #region clicks

    private void SetClick(EventDelegate.Callback callback)
    {
        InitWidgets();
        // Clears before adding so handlers never stack; a null callback leaves the button with no
        // click.
        m_Button.onClick.Clear();
        if (callback != null)
        {
            m_Button.onClick.Add(new EventDelegate(callback));
        }
    }

    public void SetDefaultButtonClick()
    {
        m_ShowBtn = true;
        SetClick(BtnOnClick);
    }

    public void SetButtonClick(EventDelegate del)
    {
        InitWidgets();
        m_Button.onClick.Clear();
        m_Button.onClick.Add(del);
    }

    /// <summary>
    /// Clears the UIButton list and uses the listener instead, so the default tips click no longer
    /// runs.
    /// </summary>
    public void SetButtonClick(UIEventListener.VoidDelegate del)
    {
        ClearButtonClick();
        UIEventListener.Get(gameObject).onClick = del;
    }

    public void SetDoubleClick(UIEventListener.VoidDelegate delDouble, UIEventListener.VoidDelegate delClick)
    {
        ClearButtonClick();
        UIEventListener listener = UIEventListener.Get(gameObject);
        listener.onDoubleClick = delDouble;
        listener.onClick = delClick;
    }

    /// <summary>
    /// Only the UIButton list is cleared; a delegate set on the UIEventListener stays, while
    /// ClearItemClick clears both.
    /// </summary>
    public void ClearButtonClick()
    {
        InitWidgets();
        m_Button.onClick.Clear();
    }

    public void ClearListenerClick()
    {
        UIEventListener.Get(gameObject).onClick = null;
    }

    public void ClearItemClick()
    {
        ClearButtonClick();
        UIEventListener listener = UIEventListener.Get(gameObject);
        listener.onClick = null;
        listener.onDoubleClick = null;
    }

    public void SetBtnOnCkickNone()
    {
        ClearButtonClick();
    }

    public void SetNoneBtnOnClick()
    {
        SetClick(NoneBtnOnClick);
    }

    public void SetBtnOnClickNoneBtn()
    {
        SetClick(BtnOnClickNoneBtn);
    }

    public void SetBtnOnClickNoneBtnAndNoneGetPath()
    {
        SetClick(BtnOnClickNoneBtnAndNoneGetPath);
    }

    public void SetWuHunBtnNoneGetPath()
    {
        SetClick(BtnOnClickNoneBtnAndNoneGetPath);
    }

    /// <summary>
    /// These setters all install BtnOnClickNoneBtn: tips without buttons, get path as m_ShowGetPath
    /// stands at click time.
    /// </summary>
    public void SetBtnOnClickByAuction()
    {
        SetClick(BtnOnClickNoneBtn);
    }

    public void SetAuctionItemBtnOnClick()
    {
        SetClick(BtnOnClickNoneBtn);
    }

    public void SetLookOtherBtnOnClick()
    {
        SetClick(BtnOnClickNoneBtn);
    }

    public void SetBtnOnClickCopySceneShop()
    {
        SetClick(BtnOnClickNoneBtn);
    }

    /// <summary>
    /// Keeps the default handler, but the flag makes ShowTips select instead of opening tips.
    /// </summary>
    public void SetOnlySetSelectTrueOnClick()
    {
        m_OnlySelectOnClick = true;
        SetClick(BtnOnClick);
    }

    public void BtnOnClick()
    {
        ShowTips(m_ShowBtn, m_ShowGetPath);
    }

    public void NoneBtnOnClick()
    {
        ShowTips(false, m_ShowGetPath);
    }

    public void BtnOnClickNoneBtn()
    {
        ShowTips(false, m_ShowGetPath);
    }

    public void BtnOnClickNoneBtnAndNoneGetPath()
    {
        ShowTips(false, false);
    }

    public void PreviewBtnOnClick()
    {
        ShowTips(false, false);
    }

    private void ShowTips(bool bShowBtn, bool bShowGetPath)
    {
        if (m_IsNeedSound)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.UI_BUT);
        }
        // Checked before the item, so a select-only cell reacts even when empty.
        if (m_OnlySelectOnClick)
        {
            SetSelect(true);
            return;
        }
        // The toggle happens before the empty-item check, so an empty custom cell still flips its
        // selection.
        if (m_CustomSelect)
        {
            SetSelect(!m_IsSelect);
        }
        if (m_Item == null || m_Item.ItemId <= 0)
        {
            return;
        }
        // The cell's world position in the space of the first UIRoot; isLeft is true when its x
        // there is 0 or below, and both are passed to the tips.
        Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(transform.position);
        bool isLeft = pos.x <= 0;
        TipsManager.Instance.ShowCommonItemTips(m_Item, isLeft, pos, bShowBtn, bShowGetPath);
    }

    #endregion
}
