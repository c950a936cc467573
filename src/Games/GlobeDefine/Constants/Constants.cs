/*
 * Holds fixed numeric values in two static classes, Dics and Vars.
 */
namespace Games.GlobeDefine.Constants
{
    public static class Dics
    {
        public const int SetStoneEquipAttrAdd = 2070001;
    }

    public static class Vars
    {
        public const int MaxStoneLevel = 15;
    }
}
