/*
 * Red point and upgrade indicator types grouped in numbered bands: 0 to 18, 50 to 70, 81 to 94,
 * Type_MAX at 100, and then 101 to 111.
 */
namespace Games.GlobeDefine
{
    public enum EUpAndRedPointType : int
    {
        Type_RealmLevelUp = 0,
        Type_EquipTunShi = 1,
        Type_EquipQH = 2,
        Type_ShenTong = 3,
        Type_ZuoQiXunYang = 4,
        Type_ShenBing = 5,
        Type_LevelGift = 6,
        Type_EquipExchange = 7,
        Type_ShenWen = 8,
        Type_ZuoQiShouHun = 9,
        Type_ShiLiZhanZhen = 10,
        Type_ChangeEquip = 11,
        Type_Card = 12,
        Type_Diamond = 13,
        Type_TianFu = 14,
        Type_ShenQiQiangHua = 15,
        Type_WingLevelUp = 16,
        Type_ZhanShouZhuZhuan = 17,
        Type_ZhanShouQiangHua = 18,

        /// <summary>
        /// A new band starts at 50, which leaves 19 to 49 unassigned.
        /// </summary>
        Type_Richang = 50,             //日常


        Type_ExpCopy = 51,             //经验副本
        Type_QiYuan = 52,             //奇缘
        Type_GuaJi = 53,             //挂机任务
        Type_XiLian = 54,             //洗练
        Type_Auction = 55,             //拍卖
        Type_GuildWarehouse = 56,             //加入公会仓库
        Type_MissionSkip = 57,             //跳过
        Type_EquipGhost = 58,             //装备器魂

        /// <summary>
        /// The LingBao, BenYuan and JieYuan entries continue the band without gaps from 59.
        /// </summary>
        Type_LingBaoLevelUp = 59,             //灵宝升级
        Type_LingBaoQiLing = 60,             //灵宝祈灵
        Type_BenYuanEquip = 61,             //本源装备
        Type_BenYuanLevelUp = 62,             //本源装备升级
        Type_BenYuanStepUp = 63,             //本源装备升阶
        Type_JieYuanEquip = 64,             //羁绊装备
        Type_JieYuanLevelUp = 65,             //羁绊装备升阶
        Type_ShenPuShenPo = 66,             //神谱神魄
        Type_ShenPuJinHua = 67,             //神谱进化
        Type_JuHunEquiped = 68,    //聚魂红点
        Type_CardActive = 69,     //强力推荐种族可激活的红点
        Type_CardFetter = 70,      //威力红点

        /// <summary>
        /// The values jump from 70 to 81, which leaves 71 to 80 unassigned.
        /// </summary>
        Type_LingGangLevel = 81,   //灵纲等级
        Type_LingGangStep = 82,    //灵纲阶级
        Type_LingGangSkill = 83,   //灵纲技能

        /// <summary>
        /// The Destiny entries run from 84 to 93, each with a Total entry followed by its
        /// sub-steps.
        /// </summary>
        Type_Destiny_Galaxy_Total = 84,   //神格谱星座总红点
        Type_Destiny_Galaxy_LvUp = 85,   //神格谱星座升级
        Type_Destiny_Galaxy_CuiLian = 86,   //神格谱星座淬炼
        Type_Destiny_Galaxy_CuiYuan = 87,   //神格谱星座淬元
        Type_Destiny_Total = 88,   //神格谱总红点
        Type_Destiny_LvUp = 89,   //神格谱升级
        Type_Destiny_CuiLian = 90,   //神格谱淬炼
        Type_Destiny_CuiYuan = 91,   //神格谱淬元
        Type_Destiny_BloodMix = 92,   //神格谱血脉融合
        Type_Destiny_BloodUp = 93,   //神格谱血脉升级 
        Type_JieYuanSoul = 94,   //X1-羁绊仙魂

        /// <summary>
        /// The entries that follow, 101 to 111, are numbered above Type_MAX, so a range running
        /// from 0 to Type_MAX - 1 covers 0 to 99 only.
        /// </summary>
        Type_MAX = 100,            //红点总数       

        /// <summary>
        /// The war pet entries run without gaps from 101 to 109, followed by 110 and 111.
        /// </summary>
        Type_WarPet = 101,   //战宠
        Type_WarPetLevelUp = 102,//战宠升级
        Type_WarPetSkillLevelUp = 103,//战宠升级技能
        Type_WarPetTactical = 104,//战宠战术
        Type_WarPetTacticalLevelUp = 105,//战宠战术升级
        Type_WarPetTacticalUnLock = 106,//战宠战术解锁
        Type_WarPetEquip=107,//战宠装备
        Type_WarPetEquipStrengthen=108,//战宠装备强化
        Type_WarPetEquipStarUpgrade = 109, // 战宠装备升星
        Type_SoulPower = 110,//星魂之力
        Type_ShenShi = 111,//神侍王
    }
}
