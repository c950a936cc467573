/// <summary>
/// Screens opened by enum (UIManager.ShowUI(System.Enum) takes the number). Each value is the
/// screen's Tab_UIInfo Id, the same number as the UIInfo constant of that name where one exists.
/// </summary>
public enum UIType
{
    MountPanel = 2292,
    PopEnterPanel = 2293,
    SkillDetailPanel = 433,
    CirclePanel = 2295,
    StoreMallCommonPanel = 340,
    BagPanel = UIInfo.UIBag,
    TipAcRedBagUI = 2298,
    ReincarnationRankPanel = 444,
    LuckyRollPanel = 2300,
    DestinyUI = 506,
    ActivityPanel = 142,
    ReincarnationPlanPanel = 2301,
    PetUIPanel = 2302,
    LockAssetUI = 2303,
    KneadFaceJuese = 2304,
    KaiFuJiZiPanel = 2305,
    GuildBossRankPanel = 2306,
    FriendViewPanel = 2307,
    ExpItemPanel = 2308,
    EquipSlotRptScene = 2309,
    DecomScene = 2310,
    BloodLevelUpPanel = 2311,
}
