namespace Games.GlobeDefine
{
    public enum ELevel2PwdUnLockType
    {
        /// <summary>
        /// Values 0 to 32 are contiguous. The 50-draw star wish is 32, well after the 1-draw and
        /// 10-draw ones at 26 and 27, so draw counts do not follow value order.
        /// </summary>
        UI_AutionPutAway = 0,           // 上架
        UI_AutionBuyByPassword = 1,     // 直接购买
        UI_EquipSplit = 2,             // 分解
        UI_Auction = 3,             // 拍卖
        UI_Abandon = 4,             // 丢弃
        UI_Sell = 5,             // 售卖
        UI_VipXuFei = 6,             // 月卡续费
        UI_YueKaTouZi = 7,           // 购买月卡
        UI_VipInvest = 8,            // 贵族特权礼包
        UI_BOSSInvest = 9,             // BOSS挑战礼包
        UI_YuanBaoInvest = 10,            // 元宝魔方
        UI_YuanBaoAddInvest = 11,            // 元宝追加投资
        UI_ItemTreasureFifty = 12,            // 点金50次
        UI_ItemTreasureTen = 13,            // 点金10次
        UI_ItemTreasureOne = 14,            // 点金1次
        UI_SkipMission = 15,            // 跳过任务
        /// <summary>
        /// The nine entries sit at 16 to 24, and value minus 15 gives the number in the name; for
        /// example, 24 − 15 = 9.
        /// </summary>
        UI_LingYuanGou1 = 16,            // 灵元购特价礼包
        UI_LingYuanGou2 = 17,            // 灵元购特价礼包
        UI_LingYuanGou3 = 18,            // 灵元购特价礼包
        UI_LingYuanGou4 = 19,            // 灵元购特价礼包
        UI_LingYuanGou5 = 20,            // 灵元购特价礼包
        UI_LingYuanGou6 = 21,            // 灵元购特价礼包
        UI_LingYuanGou7 = 22,            // 灵元购特价礼包
        UI_LingYuanGou8 = 23,            // 灵元购特价礼包
        UI_LingYuanGou9 = 24,            // 灵元购特价礼包
        UI_GuildWarehouseDonate = 25,   // 公会仓库捐赠
        UI_StarWishOne = 26,   //星辰祈愿1次
        UI_StarWishTen = 27,   //星辰祈愿10次
        UI_MergeTouZi = 28,            //合服贵族投资
        UI_XingYunQiYuan = 29,          //继承
        UI_StepUpChaiJie = 30,          //一键升阶拆借
        UI_NewTreasure = 31,     //幸运祈愿
        UI_StarWishFifty = 32,   //星辰祈愿50次
    }
}
