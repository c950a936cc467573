namespace Games.Item
{
    /// <summary>
    /// Item classes (CItem.GetClass(), Tab_CommonItem's class) that the code names: star soul items
    /// are class 17, as StarSoulRongLianPanel picks them.
    /// </summary>
    public static class Item
    {
        public static class EType
        {
            public const int StarSoul = 17;
        }
    }
}
