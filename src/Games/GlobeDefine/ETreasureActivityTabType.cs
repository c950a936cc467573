/*
 * Tab kinds are counted from 1, taking the values 1, 2 and 3; the value 0 matches none of them.
 */
namespace Games.GlobeDefine
{
    public enum ETreasureActivityTabType
    {
        AllPeopleTreasurePanel = 1,
        TimeLimitedTreasurePanel,
        TreasureHunterPanel
    }
}
