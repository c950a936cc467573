/*
 * Card states numbered 0 to 2; the default value 0 is Type_CanClick.
 */
namespace Games.GlobeDefine
{
    public enum EMemoryCardStateType {        
        Type_CanClick = 0,              //当前未开启，但可点
        Type_Open = 1,                  //已解锁
        Type_NotClick = 2,              //当前禁止点击
    }
}
