/// <summary>
/// Tab_CommonItemParamTypeList ids of item views in tips.
/// </summary>
public static class ItemList
{
    // Item icons in the center tip (ShengLing special item tip).
    public const int TYPE_CENTERTIP = 7603;
}
