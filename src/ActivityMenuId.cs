/// <summary>
/// ActivityMenuId enum; HotGame, equal to zero, is its only value.
/// </summary>
public enum ActivityMenuId
{
    HotGame = 0,
}
