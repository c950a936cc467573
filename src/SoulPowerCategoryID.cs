/// <summary>
/// Tabs of the diamond compound panel.
/// </summary>
public enum SoulPowerCategoryID
{
    Compound = 0,
    JieYuanRongLian = 1,
}
