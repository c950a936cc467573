namespace Shark
{
    /// <summary>
    /// What a XingYun blessing gives (Tab_XingYunBlessing.BlessType): 1 an item (XingYunData.BlessTypeIsItem).
    /// </summary>
    public enum QiYuanPropertyType
    {
        PropertyType_Award = 1,
    }
}
