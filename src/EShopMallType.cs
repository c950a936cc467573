/// <summary>
/// Defines two mall types: StarCraft is 0 and StarCraftZhanLing is 1.
/// </summary>
public enum EShopMallType
{
    StarCraft = 0,
    StarCraftZhanLing,
}
