/*
 * Shows one slot from one of three sources: a bag item, a war pet equipment record, or a bare id.
 * Each SetItem clears the other two sources, then Show looks the id up in two tables for icon,
 * quality and star text. Init finds the child widgets once and wires OnClick. OnClick shows the
 * equipment tip when EquipData is set; otherwise it builds or reuses a CItem for the common item
 * tip.
 */
using Games.Item;
using Shark;
using UnityEngine;

/// <summary>
/// A war pet equipment slot: it shows a bag item (Item), a war pet equipment piece (EquipData,
/// of the pet PetGuid in slot Component) or just an item id; with a select frame, an "equipped"
/// mark and its star level. A click shows the piece's tip (with buttons when IsShowBtn), or only
/// reports the item id when set by SetItemOnClick.
/// </summary>
public class CombatPetItemCtrl : ComponentBase
{
    /// <summary>
    /// The quality sprite name is this prefix plus the quality number; e.g. quality 2 gives
    /// "quality_2".
    /// </summary>
    private const string QualitySpritePrefix = "quality_";

    public CItem Item = null;
    public SMDWarPetEquipData EquipData = null;
    /// <summary>
    /// PetGuid, Component and ItemId use -1 for unset.
    /// </summary>
    public long PetGuid = -1;
    public int Component = -1;
    public int ItemId = -1;

    private UISprite m_Icon;
    private UISprite m_Quality;
    private UILabel m_Star;
    private GameObject m_Select;
    private GameObject m_Equiped;
    private bool m_bShowBtn = true;
    private bool m_bInited = false;
    /// <summary>
    /// An override id set by SetItemOnClick; when above zero it replaces ItemId in the click tip,
    /// and no SetItem clears it.
    /// </summary>
    private int m_ClickItemId = -1;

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
        m_Icon = Find<UISprite>("ItemIcon");
        m_Quality = Find<UISprite>("QualityIcon");
        m_Star = Find<UILabel>("Star");
        Transform t = transform.Find("Select");
        m_Select = t != null ? t.gameObject : null;
        t = transform.Find("Equiped");
        m_Equiped = t != null ? t.gameObject : null;
        // The default click shows tips through OnClick.
        SetClick(OnClick);
    }

    private T Find<T>(string name) where T : Component
    {
        Transform t = transform.Find(name);
        return t != null ? t.GetComponent<T>() : null;
    }

    private void Show(int nItemId, int nStar)
    {
        Tab_CommonItem common = nItemId > 0 ? DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId) : null;
        Tab_WarPetEquip equip = nItemId > 0 ? DataInstance<Tab_WarPetEquip>.Instance.GetDataById(nItemId) : null;
        UIManager.SetSprite(m_Icon, common != null ? common.Icon : "");
        // The war pet equipment row's quality comes first, then the common row's, else 0.
        int quality = equip != null ? equip.Quality : (common != null ? common.Quality : 0);
        UIManager.SetSprite(m_Quality, QualitySpritePrefix + quality);
        // A star count of 3 shows "3"; zero or below shows nothing.
        UIManager.SetLabel(m_Star, nStar > 0 ? nStar.ToString() : "");
    }

    public void SetItem(CItem item)
    {
        Init();
        Item = item;
        EquipData = null;
        ItemId = item != null ? item.ItemId : -1;
        // The bag item's StartCount is shown as its star count.
        Show(ItemId, item != null ? item.StartCount : 0);
    }

    /// <summary>Shows a war pet equipment piece; bIsEquiped marks it as worn.</summary>
    public void SetItem(SMDWarPetEquipData data, long lPetGuid = -1, int nComponent = -1, object param = null, bool bIsEquiped = false)
    {
        Init();
        Item = null;
        EquipData = data;
        PetGuid = lPetGuid;
        Component = nComponent;
        ItemId = data != null ? data.TabId : -1;
        // A null record gives id -1 and star 0, so the slot shows empty.
        Show(ItemId, data != null ? data.StarLevel : 0);
        // Only this overload sets the equipped mark; the others leave it as it was.
        IsEquiped(bIsEquiped);
    }

    public void SetItem(int nItemId, bool bShowBtn)
    {
        Init();
        Item = null;
        EquipData = null;
        ItemId = nItemId;
        // Only this overload sets the button flag; the others keep whatever was set last.
        m_bShowBtn = bShowBtn;
        Show(nItemId, 0);
    }

    public void SetSelect(bool bSelect)
    {
        if (m_Select != null)
        {
            m_Select.SetActive(bSelect);
        }
    }

    public void IsEquiped(bool bEquiped)
    {
        if (m_Equiped != null)
        {
            m_Equiped.SetActive(bEquiped);
        }
    }

    public void IsShowBtn(bool bShow)
    {
        m_bShowBtn = bShow;
    }

    private void SetClick(EventDelegate.Callback callback)
    {
        UIButton button = gameObject.GetComponent<UIButton>();
        if (button == null)
        {
            button = gameObject.AddComponent<UIButton>();
        }
        // Same single-callback rule as elsewhere; SetBtnOnCkickNone passes null, so the slot then
        // ignores clicks.
        button.onClick.Clear();
        if (callback != null)
        {
            button.onClick.Add(new EventDelegate(callback));
        }
    }

    public void SetBtnOnCkickNone()
    {
        SetClick(null);
    }

    /// <summary>A click then only asks for the tip of item nItemId (no buttons).</summary>
    public void SetItemOnClick(int nItemId)
    {
        m_ClickItemId = nItemId;
        m_bShowBtn = false;
        // Wires OnClick again, which undoes an earlier SetBtnOnCkickNone.
        SetClick(OnClick);
    }

    private void OnClick()
    {
        Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(transform.position);
        // A slot at or left of the UI root's centre gives true.
        bool isRight = pos.x <= 0;
        // An equipment record takes priority over Item and over any click id.
        if (EquipData != null)
        {
            TipsManager.Instance.ShowWarPetEquipTips(pos, isRight, m_bShowBtn, false, -1, false, EquipData);
            return;
        }
        CItem item = Item;
        // When Item is set it is shown as it is and neither id is used; otherwise a one-count
        // CItem is built from the override id if it is above zero, else from ItemId. E.g. ItemId
        // 500 with SetItemOnClick(900) shows 900.
        int id = m_ClickItemId > 0 ? m_ClickItemId : ItemId;
        if (item == null && id > 0)
        {
            item = new CItem();
            item.ItemId = id;
            item.ItemCount = 1;
        }
        if (item != null)
        {
            // The get-path is always off for this tip.
            TipsManager.Instance.ShowCommonItemTips(item, isRight, pos, m_bShowBtn, false);
        }
    }
}
