/// <summary>
/// UI ids of the bottom-right menu's windows: each name has the number of the window that FunctionMenuItem opens for the
/// same menu row (its own opener where it falls back to the table: 429 NewStarSoulCultivate, 812, 842, 844).
/// </summary>
public enum EClientUIID
{
    DiamondWieldUI = 77,
    GameSetUI = 73,
    SkillMainUI = 17,
    OverWingUI = 48,
    BeastMainUI = 92,
    StarSoulMainUI = 86,
    EquipMainUI = 49,
    RealmMainUI = 46,
    CardMainUI = 45,
    GuildUI = 98,
    GreatCelestialBloodUI = 330,
    GreatCelestialBeastUI = 341,
    BenYuanMainUI = 370,
    GreatCelestialRelationUI = 408,
    StarSoulSystemMainUI = 429,
    LingGangMainUI = 497,
    ArtifactMainUI = 230,
    MarryMainUI = 388,
    SpiritMainUI = 585,
    SoulPowerMainUI = 604,
    DestinyMainUI = 605,
    SoulEssenceMainUI = 612,
    SpiritTransformationMainUI = 701,
    CalamityLootNewMainUI = 625,
    ShenWangDianUI = 627,
    GuShenUI = 654,
    MaiDianStarSoulUI = 809,
    MaiDianGZLYUI = 812,
    CollectSuitUI = 668,
    RongYaoAwakeUI = 842,
    DestinyAchievementUI = 506,
    DragonSoulMainUI = 844,
}
