/*
 * Cache tip categories numbered 0 to 2: money, item and common.
 */
namespace Games.GlobeDefine
{    
    public enum ECacheTipType
    {
        Type_Money = 0,
        Type_Item = 1,
        Type_Common = 2,
    }
}
