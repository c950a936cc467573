/// <summary>
/// Defines one show type, Quantity, explicitly set to zero.
/// </summary>
public enum EUIItemShowType
{
    Quantity = 0,
}
