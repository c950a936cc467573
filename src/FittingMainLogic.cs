using UnityEngine;
using Shark;

/// <summary>
/// The fitting room's frame around the piece list (FittingItemSelect): clicking the piece that
/// is already being tried takes it off again (back to what is worn), and the ride button is
/// offered only while a mount is being tried on the mount page.
/// </summary>
public class FittingMainLogic : ComponentBase
{
    private GameObject m_RideBtn;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_RideBtn = attrList.m_lstGameObj[0];
    }

    /// <summary>True when the click was handled here (the tried piece was taken off), so the list does nothing more.</summary>
    public bool ChangeItemSelect(int nFittingId)
    {
        FittingManager fm = FittingManager.Instance;
        EFittingType type = fm.CurrentFittingType;
        if (fm.GetTryId(type) != nFittingId)
        {
            return false;
        }
        int nEquipId = fm.GetEquipId(type);
        if (nEquipId == nFittingId)
        {
            return false;
        }
        fm.SetTryId(type, nEquipId);
        fm.ReloadFittingModel(type, nEquipId, false);
        return true;
    }

    public void ResetRideBtn()
    {
        if (m_RideBtn == null)
        {
            return;
        }
        FittingManager fm = FittingManager.Instance;
        m_RideBtn.SetActive(fm.CurrentFittingType == EFittingType.Ride && fm.GetTryId(EFittingType.Ride) > 0);
    }
}
