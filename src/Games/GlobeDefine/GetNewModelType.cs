/*
 * New-model kinds numbered 0 to 5; the two MaiDian entries come last, at 4 and 5.
 */
namespace Games.GlobeDefine
{
    public enum GetNewModelType : int
    {
        NewModel_Wing = 0,
        NewModel_Mount = 1,
        NewModel_StarSoul = 2,//领悟
        NewModel_WarPet = 3,
        NewModel_MaiDianStarSoul = 4,//星宿埋点
        NewModel_MaiDianGZLY = 5,//高阶天赋埋点
    }
}
