/// <summary>
/// Defines one value, EISTB1_ShowDrop, explicitly set to zero.
/// </summary>
public enum EItemShowTypeBit
{
    EISTB1_ShowDrop = 0,
}
