/*
 * Equip ghost states, running from usable at 0 through not open and openable to no equipment at 3.
 */
namespace Games.GlobeDefine
{
    public enum EEquipGhostStateType : int
    {
        Type_Common = 0,            //可点，与外观相关
        Type_NoOpen = 1,            //系统未开启
        Type_CanOpen = 2,           //可开启，但未有等级
        Type_NoEquip = 3            //未有装备
    };
}
