/// <summary>
/// Defines one flag, IRIF_ChangeCount, explicitly set to zero.
/// </summary>
public enum EItemRelativeInfoFlag
{
    IRIF_ChangeCount = 0,
}
