/// <summary>
/// Equip slots (component ids) that callers look up by name.
/// </summary>
public enum GameItemList
{
    chenghao = 12,
}
