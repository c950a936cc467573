/*
 * Targets for quick selection, numbered 0 to 4, with Pet as the default.
 */
namespace Games.Pet
{
    // 快速选择灵根类型
    public enum QuickUseSoulStoneType
    {
        Pet = 0,
        LingGang = 1,
        ShenPu = 2,
        Wing = 3,
        ShenWen = 4,//神纹
    }
}
