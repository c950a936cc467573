namespace Games.GlobeDefine
{
    /// <summary>
    /// Values are sparse: 1, 10, 13, 25–28 and 32–39 name no member, so the values cannot be walked
    /// as a dense range.
    /// </summary>
    public enum ETopLeftRedPointType : int
    {
        Type_Realm = 0,    //境界
        Type_Role = 2,      //人物
        Type_Guild = 3,   //工会
        Type_Rune = 4,   //符文红点
        Type_Pet = 5,  //宠物
        Type_Card = 6,  //图鉴
        Type_Wing = 7,  //翅膀
        Type_Diamond = 8,  //钻石
        Type_Skill = 9,  //技能 
        Type_StarSoul = 11,  //星魂拓展
        Type_Equip = 12, //装备拓展
        Type_HeCheng = 14,  //合成
        Type_JuHun = 15,  //聚魂拓展
        Type_Blood = 16,  //血脉
        Type_Avatar = 17,  //外观
        Type_ShenShou = 18,  //神兽
        Type_Ladder = 19,   //天梯竞技场
        Type_BenYuan = 20,   //本源
        Type_LingBao = 21,   //灵宝
        Type_JieYuan = 22,   //羁绊
        Type_Blessing = 23,   //神福
        Type_XingHun = 24,   //星魂神力
        Type_LingGang = 29,   //灵纲
        Type_Artifact = 30,   //每日大神器
        Type_Marry = 31,      //结婚
        /// <summary>
        /// 117 and 118 sit between 31 and 40 in source order; only the declared value matters, not
        /// the position.
        /// </summary>
        Type_Avatar_New = 117,  //外观 新
        Type_Role_New = 118,  //人物 新
        Type_SevenStar = 40,  //七星竞武
        Type_Expblessing = 41,   //玩家经验祈福
        Type_WarPet = 42,   //战宠培养
        Type_SoulPower = 43,   //星魂之力
        Type_QiYuan = 44,   //奇愿宝典
        Type_JiLing = 45,     //吉灵
        Type_DiamondSystem = 46,  // 星钻宝典
        Type_EquipCollect = 47,  // 神器收集
        Type_HuaShen = 48,  //化神
        Type_ShenWangDian = 49, //神王殿
        Type_GuShen = 50,  //古神
        Type_CollectSuit = 51,  // 套装收集
        Type_RongYaoAwake = 52,  // 荣耀觉醒
        Type_DestinyBlood = 53,  // 神格谱-命术血脉
        Type_MaiDianStarSoul = 54, //埋点-星宿
        Type_MaiDianGZLY = 55, //埋点-高阶天赋
        Type_LongHun = 56,   //龙魂神旨
        Type_DestinyUI = 57,   //神格谱
    }
}
