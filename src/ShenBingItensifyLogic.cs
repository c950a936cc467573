using UnityEngine;

/// <summary>
/// Logic of the ShenBing (divine weapon) strengthen page: the artifact shown, the cost item picked
/// (NQuaityID) and its description, and the speed the exp bar fills at.
/// </summary>
public class ShenBingItensifyLogic : ComponentBase
{
    public GameObject m_ItemDesc;
    public int NQuaityID = 0;
    public bool isInit = false;
    public int NSpeed = 100;
    public int CurId = -1;
    public bool NeedGray = false;
    public int PanelState = 0;
    public bool IsAutoSelect = false;

    public override void Awake()
    {
        Transform desc = transform.Find("ItemDesc");
        m_ItemDesc = desc != null ? desc.gameObject : null;
    }

    public void InitPanel(int nId, bool bNeedGray, int nPanelState)
    {
        CurId = nId;
        NeedGray = bNeedGray;
        PanelState = nPanelState;
        isInit = true;
    }

    public void ChangeSelectItem(int nIndex)
    {
        NQuaityID = nIndex;
    }

    /// <summary>
    /// Picks the cost item again; with bAuto the first one the bag has.
    /// </summary>
    public void UpdateSelectCostItem(bool bAuto)
    {
        IsAutoSelect = bAuto;
        if (m_ItemDesc != null)
        {
            m_ItemDesc.SetActive(NQuaityID >= 0);
        }
    }
}
