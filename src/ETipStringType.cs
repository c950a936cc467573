/// <summary>
/// Defines one type, MESSAGE_SHOP_SHOPLIMIT, explicitly set to zero.
/// </summary>
public enum ETipStringType
{
    MESSAGE_SHOP_SHOPLIMIT = 0,
}
