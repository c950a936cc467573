/*
 * Type_Invalid is 0, so an unset value reads as invalid and only Type_Mission (1) names a tip
 * type.
 */
namespace Games.GlobeDefine
{
    public enum ESpecialMessageTipType
    {
        Type_Invalid = 0,
        Type_Mission = 1,
    }
}
