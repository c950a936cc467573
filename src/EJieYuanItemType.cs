/// <summary>
/// Defines one item type, EJYIT_PIECE, explicitly set to zero.
/// </summary>
public enum EJieYuanItemType
{
    EJYIT_PIECE = 0,
}
