/// <summary>
/// Defines one panel type, WarPetCompound, explicitly set to zero.
/// </summary>
public enum EDiamondCompoundPanelType
{
    WarPetCompound = 0,
}
