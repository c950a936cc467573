/// <summary>
/// Row ids (Tab_TopRightMenu.ID) of the top-right menu buttons that GameMenuItem treats on their
/// own: their effects and red dots, and the buttons that open a screen directly.
/// </summary>
public enum GameMenuData
{
    Welfare = 2,               // 福利
    Rank = 3,                  // 排行榜
    Arena = 4,                 // 竞技场
    FirstCharge1 = 7,          // 首充
    FirstRechargeTehui = 8,    // 开服豪礼
    KaiFuPaiHang = 10,         // 开服排行
    GrowGift = 11,             // 成长礼包
    OffMachine = 12,           // 离线挂机
    Forum = 13,                // 论坛
    OppoForum = 14,            // OPPO 论坛
    Facebook = 15,             // 社区
    PrayBoss = 16,             // 祈福 Boss
    ZhanJiaCS = 19,            // 战甲
    FirstRechargeTehui1 = 20,  // 新首充特惠
    BossGaoBao = 21,           // Boss 高爆
    RMBRecharge = 22,          // 直购充值
}
