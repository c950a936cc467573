using Games.Item;
using UnityEngine;

/// <summary>
/// One diamond slot of a piece of equipment: locked, open for a diamond, or holding one (its item
/// cell then shows the diamond and its CuiLian level). Also the GongZhen (resonance) lock and hint
/// marks.
/// </summary>
public class SlotItemInfo : ComponentBase
{
    public enum eTableItemType
    {
        LOCK = 0,
        CAN_INLAY = 1,
        DIAMOND_INLAYED = 2,
    }

    public eTableItemType TableItemType = eTableItemType.LOCK;
    public eDiamondSetType DiamondSetType;
    public CItem m_equipInfo = null;
    public int SlotIndex = -1;
    public UIItemCtrl m_itemCtrl;
    public UILabel m_lockTipsLabel;
    public UILabel m_emptyTipsLabel;
    public int DiamondId = -1;
    public int CuiLianLevel = 0;

    private GameObject m_Hint;
    private GameObject m_GongZhenLock;
    private GameObject m_Effect;

    public override void Awake()
    {
        Transform item = transform.Find("Item");
        m_itemCtrl = this.CheckAndAddComp<UIItemCtrl>(item != null ? item.gameObject : gameObject);
        m_lockTipsLabel = Label("LockTips");
        m_emptyTipsLabel = Label("EmptyTips");
        m_Hint = Obj("Hint");
        m_GongZhenLock = Obj("GongZhenLock");
        m_Effect = Obj("Effect");
    }

    private UILabel Label(string name)
    {
        Transform t = transform.Find(name);
        return t != null ? t.GetComponent<UILabel>() : null;
    }

    private GameObject Obj(string name)
    {
        Transform t = transform.Find(name);
        return t != null ? t.gameObject : null;
    }

    public void ShowHint(bool bShow)
    {
        if (m_Hint != null) m_Hint.SetActive(bShow);
    }

    /// <summary>
    /// With true the slot shows nothing (no diamond, no tips).
    /// </summary>
    public void SetFalse(bool bEmpty)
    {
        if (m_itemCtrl != null) m_itemCtrl.gameObject.SetActive(!bEmpty);
        if (m_lockTipsLabel != null) m_lockTipsLabel.gameObject.SetActive(false);
        if (m_emptyTipsLabel != null) m_emptyTipsLabel.gameObject.SetActive(!bEmpty && TableItemType == eTableItemType.CAN_INLAY);
    }

    public void SetGongZhenLock(bool bLock)
    {
        if (m_GongZhenLock != null) m_GongZhenLock.SetActive(bLock);
    }

    public void SetDiamondInfo(int nDiamondId, int nCuiLianLevel)
    {
        DiamondId = nDiamondId;
        CuiLianLevel = nCuiLianLevel;
        CItem diamond = new CItem();
        diamond.ItemId = nDiamondId;
        diamond.ItemCount = 1;
        if (m_itemCtrl != null)
        {
            m_itemCtrl.gameObject.SetActive(true);
            m_itemCtrl.ChangeItem(diamond);
        }
    }

    /// <summary>
    /// The resonance view shows the diamond of this rank and level.
    /// </summary>
    public void InitGongZhen(int nDiamondId, int nLevel)
    {
        TableItemType = nDiamondId > 0 ? eTableItemType.DIAMOND_INLAYED : eTableItemType.CAN_INLAY;
        SetDiamondInfo(nDiamondId, nLevel);
    }

    public void ResetEffect()
    {
        if (m_Effect != null)
        {
            m_Effect.SetActive(false);
            m_Effect.SetActive(true);
        }
    }
}
