/*
 * Panel choices; Type_Invalid holds 0, so an unset value reads as invalid.
 */
namespace Games.GlobeDefine
{
    public enum EShengLingPanelType
    {
        Type_Invalid = 0,
        Type_JiHuo = 1,
        Type_QiangHua = 2,
        Type_Jie = 3,
    }
}
