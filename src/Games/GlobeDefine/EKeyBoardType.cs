/*
 * Type_Invalid is -1, so the default value 0 is Type_Shop, not the invalid value.
 */
namespace Games.GlobeDefine
{
    public enum EKeyBoardType
    {
        Type_Invalid = -1,
        Type_Shop = 0,
        Type_ChangeToMoney = 1,
        Type_BuyBox = 2
    };
}
