/*
 * Names every item-button logic number in one enum and handles the tip-button clicks that leave
 * the item tip for another window. Most handlers pass CheckFunctionOpen, close the pop-up with
 * ClosePopUI and ask UIManager.ShowUI for a form. Their ShowUI callback then fires a CEventManager
 * event that picks a tab or panel inside that form. The selected item comes from m_SelectItem and
 * its table row's UseParam. The soul-power handlers combine UseParam with the player's
 * SoulPowerData to work out which panel id to send. The last two handlers instead send a network
 * message or call the main player directly.
 */
using System.Collections.Generic;
using Games.LogicObj;
using UnityEngine;
using Games;
using Games.Item;
using Shark;
using Games.GlobeDefine;

public partial class TipsBtnItem : ComponentBase
{
    /// <summary>
    /// The numeric value of each member is what counts, not where it sits in the list. Blocks are
    /// grouped by hundreds, but some members fall outside their block: ID_QiZhuan is 41 inside the
    /// 1200 block, and Type_AcWGQiBaoItemUse is 38 inside the 1500 block. ID_SuiCong_0 starts at
    /// 1101, and ID_Skill_0_* is 32–34 while ID_Skill_1_* starts at 3. The values are compared
    /// against m_CommonData.Id (see HuaShenBtnOnClick), so renumbering a member changes which data
    /// row it matches.
    /// </summary>
    public enum EItemBtnLogidID
    {
        ID_CommonUsed = 1,
        ID_NoUsed = 2,
        ID_Skill_0_ShenTong_1 = 32,
        ID_Skill_0_ShenTong_2 = 33,
        ID_Skill_0_ShenTong_3 = 34,
        ID_Skill_1_ShenTong_1 = 3,
        ID_Skill_1_ShenTong_2 = 4,
        ID_Skill_1_ShenTong_3 = 5,
        ID_Skill_2_ShenTong_1 = 6,
        ID_Skill_2_ShenTong_2 = 7,
        ID_Skill_2_ShenTong_3 = 8,
        ID_Skill_3_ShenTong_1 = 9,
        ID_Skill_3_ShenTong_2 = 10,
        ID_Skill_3_ShenTong_3 = 11,
        ID_Skill_4_ShenTong_1 = 12,
        ID_Skill_4_ShenTong_2 = 13,
        ID_Skill_4_ShenTong_3 = 14,
        ID_ShoutUsed = 15,
        ID_ShenBingUsed = 16,
        ID_XunZhangUsed = 17,
        ID_XiLian = 18,
        ID_QiLing = 19,
        ID_XiangQian = 20,
        ID_ShiZhuang = 21,
        ID_HuanYi = 22,
        ID_Friend = 23,
        ID_CollectItem = 24,
        ID_GuildBoss = 25,
        ID_TianFu = 26,
        ID_ZongZi = 27,
        ID_ZhuHun = 28,
        ID_RandShopItem = 29,
        ID_XingShi = 30,
        ID_XingYu = 31,
        ID_CardTreasureHunt = 35,
        ID_CardShop = 36,
        ID_BaoYu = 37,
        ID_ShenShi = 39,
        ID_ShenZhiTelvarel = 40,
        ID_CollectUnlockItem = 43,
        ID_ShenZhuangHeCheng = 42,
        ID_OpenFittingUI = 44,
        //100-199依次打开相应的UIForm
        ID_AutoFindWayUsed_0 = 100,
        ID_OpenUIUsed_0 = 200,
        ID_OpenUIUsed_1 = 201,
        ID_OpenUIUsed_2 = 202,
        ID_OpenUIUsed_3 = 203,
        ID_OpenSevenStar = 204,    //: 开启七星任务界面，皮肤
        ID_OpenHuiJiUI = 205,      //： 宠物回忆道具弹出宠物界面，皮肤
        ID_OpenLingYu       = 206, // 灵羽之钥 消耗品使用时打开地图到仙灵渊界面，皮肤
        ID_OpenHuanMo       = 207, // 幻魔之钥 消耗品使用时打开地图到仙灵渊界面，皮肤
        /// <summary>
        /// Upper bound of the 200–299 open-UI block rather than a button of its own.
        /// </summary>
        ID_OpenUIUsedMax = 299,
        //300-399依次打开相应的副本场景
        ID_CopySceneUsed_0 = 300,  //白金仙盟副本
        ID_CopySceneUsed_1 = 301,  //火焰结晶副本
        ID_CopySceneUsed_2 = 302,  //浮沉之岩副本
        ID_CopySceneUsed_3 = 303,  //天外神盟副本
        ID_CopySceneUsed_4 = 304,  //忘川谷主线副本
        ID_CopySceneUsed_5 = 305,  //贪婪之岛活动副本
        ID_CopySceneUsed_6 = 306,  //占星秘宝副本
        ID_CopySceneUsed_7 = 307,  //黄金常心乐事副本
        ID_CopySceneUsed_8 = 308,  //神缘祭台副本
        ID_CopySceneUsed_9 = 309,  //金兰灵果副本
        ID_CopySceneUsed_10 = 310, //风之圣碑副本
        ID_CopySceneUsed_11 = 311, //星陨神域副本
        ID_CopySceneUsed_12 = 312, //神魔瞳天空城副本
        ID_CopySceneUsed_13 = 313, //三星神兽副本

        ID_HeCheng_0 = 400,
        ID_HeCheng_1 = 401,
        ID_HeCheng_2 = 402,
        ID_HeCheng_3 = 403,
        ID_HeCheng_4 = 404, // 注灵秘宝
        //500-599依次打开噬魂秘宝
        ID_StartSoulUsed_0 = 500,
        ID_StartSoulUsed_1 = 501,
        ID_StartSoulUsed_2 = 502,
        ID_StartSoulUsed_3 = 503,
        ID_StartSoulUsed_4 = 504,
        ID_StartSoulUsed_5 = 505,
        ID_StartSoulUsed_6 = 506,
        ID_StartSoulUsed_7 = 507,
        ID_StartSoulUsed_8 = 508,
        ID_StartSoulUsed_9 = 509,
        ID_StartSoulUsed_10 = 510, // 二级密码
        //600-699依次打开提臻秘宝
        ID_PetUsed_0 = 600,
        ID_PetUsed_1 = 601,
        ID_PetUsed_2 = 602,
        ID_PetUsed_3 = 603,
        ID_PetUsed_4 = 604,
        ID_PetUsed_5 = 605,
        //700-799依次打开轮回秘宝
        ID_BloodUsed_0 = 700,
        ID_BloodUsed_1 = 701,
        ID_BloodUsed_2 = 702,
        ID_BloodUsed_3 = 703,
        ID_BloodUsed_4 = 704,
        ID_BloodUsed_5 = 705,
        ID_BloodUsed_6 = 706,
        ID_BloodUsed_7 = 707,
        ID_BloodUsed_8 = 708,
        ID_BloodUsed_9 = 709,
        ID_BloodUsed_10 = 710,
        ID_BloodUsed_11 = 711,
        //800-899依次打开世界boss场景
        ID_WorldBossUserd_1 = 800,  //苍幽島世界BOSS
        ID_WorldBossUserd_2 = 801,  //白金聖殿世界BOSS
        ID_WorldBossUserd_3 = 802,  //炎魔峽世界BOSS
        ID_WorldServer_1    = 803,  // 世界服务器次数增加

        //900-999依次打开寻宝概率增加
        ID_XunBao_0 = 900,
        ID_XunBao_1 = 901,
        ID_XunBao_2 = 902,
        ID_XunBao_3 = 903,
        ID_WishStar = 904,//念星
		ID_XunBao4	= 905,
		ID_XunBao5	= 906,
		ID_XunBao6	= 907,
		ID_XunBao7	= 908,

        //1000-1099依次打开神兵副本
        ID_ShenBing_0 = 1000,
        ID_ShenBing_1 = 1001,
        ID_ShenBing_2 = 1002,
        ID_ShenBing_3 = 1003,
        ID_ShenBing_4 = 1004,
        ID_ShenBing_5 = 1005,
        ID_ShenBing_6 = 1006,
        ID_ShenBing_7 = 1007,
        ID_ShenBing_8 = 1008,
        ID_ShenBing_9 = 1009,
        ID_ShenBing_10 = 1010,
        ID_ShenBing_11 = 1011,
        ID_ShenBing_12 = 1012,
        ID_ShenBing_13 = 1013,
        ID_ShenBing_14 = 1014,
        ID_ShenBing_15 = 1015,
        ID_ShenBing_16 = 1016,
        ID_ShenBing_17 = 1017,
        ID_ShenBing_18 = 1018,
        ID_ShenBing_19 = 1019,
        ID_ShenBing_20 = 1020,

        ID_ShenBing_21 = 1021,
        ID_ShenBing_22 = 1022,
        ID_ShenBing_23 = 1023,
        ID_ShenBing_24 = 1024,
        ID_ShenBing_25 = 1025,
        ID_ShenBing_26 = 1026,
        ID_ShenBing_27 = 1027,
        ID_ShenBing_28 = 1028,
        ID_ShenBing_29 = 1029,
        ID_ShenBing_30 = 1030,
        ID_ShenBing_31 = 1031,
        ID_ShenBing_32 = 1032,

        //1100-1199
        ID_SuiCong_0 = 1101,
        ID_SuiCong_1 = 1102,
        ID_SuiCong_2 = 1103,
        ID_SuiCong_3 = 1104,
        ID_Vip = 1105,  //VIP等级提升
        ID_Gifts = 1106,
        ID_ChangeMenPai = 1107,  //改变门派只是清除门派值
        ID_ShenShouAddSelectCount = 1108,  //神兽属性附加提升次数
        ID_ChangeName = 1109,  //改名卡
        ID_ArtifactLevelUp = 1110,  //战法升级物品
        ID_Artifact = 1111,  //战法
        ID_ChangeGuildName = 1113,//改仙盟名称道具
        ID_CreateGuildItem = 1114,//创建仙盟道具


        //1200-1299
        ID_SiZhuan = 1200,
        ID_WuZhuan = 1201,
        ID_SixZhuan = 1202,
        ID_QiZhuan = 41,
        //1300-1399
        ID_BenYuanHeCheng = 1300,  //本原藏品合成
        ID_BenYuanStepUp = 1301,  //本原藏品升阶

        //1400-1499
        ID_LingBaoDecompose = 1400, //灵宝熔炼道具

        ID_LingBaoItemSelect = 1401, //灵宝选择道具
        ID_LingBaoQiLingItemSelect = 1402, //器灵选择道具

        //1500-1599 情书
        ID_Firework = 1500,  //情人节烟花
        ID_MarryXinWuItem = 1501,  //锦鲤信物，属于符勇道具
        Type_AcWGQiBaoItemUse = 38, // 世界boss奇宝使用

        //1600-1699 圣灵商店
        ID_ShengLing_0 = 1600,
        ID_ShengLing_1 = 1601,
        ID_ShengLing_2 = 1602,
        ID_ShengLing_3 = 1603,
        ID_ShengLing_4 = 1604,
        ID_ShengLing_5 = 1605,
        ID_ShengLing_6 = 1606,
        ID_ShengLing_7 = 1607,
        ID_ShengLing_8 = 1608,
        ID_ShengLing_9 = 1609,
        ID_ShengLing_10 = 1610,
        ID_ShengLing_11 = 1611,

        // 祖玛佩饰使用
        ID_PeiShi_00 = 1700,

        //解元熔炼道具
        ID_JieSoul_0 = 1810,
        ID_JieSoul_1 = 1811,
        ID_JieSoul_2 = 1812,
        ID_JieSoul_3 = 1813,
        ID_JieSoul_4 = 1814,
        ID_JieSoul_5 = 1815,
        ID_JieSoul_6 = 1816,
        ID_JieSoul_7 = 1817,
        ID_JieSoul_8 = 1818,
        //解元合成
        ID_JieYuanCompound_0 = 1850,
        ID_JieYuanCompound_1 = 1851,
        ID_JieYuanCompound_2 = 1852,
        ID_JieYuanCompound_3 = 1853,
        //吉祥物
        ID_Blessing = 1900,
        // 星魂升级道具
        ID_StarSoulLevelUpItem = 2000,
        // 转晶道具
        ID_StarSoulZhuanTelvarelItem = 2001,
        // 转晶重置道具
        ID_StarSoulZhuanTelvarelResetItem = 2002,
        // 捏脸道具
        ID_KneadFaceItem = 2003,
        //降生物品镶嵌道具
        ID_ItemXiangQian = 2004,


        //（灵钢)魂器拆解
        ID_LingGangFenJie = 2400,
        //(灵钢)魂器历练
        ID_LingGangTrain = 2405,
        //(灵钢)魂器装配
        ID_LingGangSetup = 2406,
        //(灵钢)魂器技能重置
        ID_LingGangResetSkill = 2407,
        //(灵钢)魂器灵芯
        ID_LingGangLingXin = 2408,
        //(灵钢)魂器开启虚灵部位(星)
        ID_LingGangXuLingStar = 2402,
        //(灵钢)魂器开启虚灵部位(月)
        ID_LingGangXuLingMoon = 2403,
        //(灵钢)魂器开启虚灵部位(魂殿)
        ID_LingGangXuLingSun = 2404,

        //行星扩展卡
        ID_StarSoulKuoZhanKa = 2801,
        //行星基板
        ID_StarSoulJiBan = 2802,
        //气旋之核
        ID_StarSoulQiShen = 2805,

        //装备快速传送界面
        ID_EquipQuickChangePanel = 3002,

        //美名（命魂）
        ID_MingHunLevelUp_1 = 3100,
        ID_MingHunLevelUp_2 = 3101,
        ID_MingHunLevelUp_3 = 3102,
        ID_MingHunBreakOut_1 = 3103,
        ID_MingHunBreakOut_2 = 3104,
        ID_MingHunBreakOut_3 = 3105,
        ID_MingYuanChuiLian_1 = 3106,
        ID_MingYuanChuiLian_2 = 3107,
        ID_MingYuanChuiLian_3 = 3108,
        ID_MingYuanPeiYuan_1 = 3109,
        ID_MingYuanPeiYuan_2 = 3110,
        ID_MingYuanPeiYuan_3 = 3111,
        ID_YuanShenTuPo = 3112,
        ID_MingHunQian = 3120,
        ID_MingHunKun = 3121,
        ID_MingHunGen = 3122,
        ID_MingHunXun = 3123,
        ID_MingHunLi = 3124,
        ID_MingHunKan = 3125,
        ID_MingHunDui = 3126,
        ID_MingHunZhen = 3127,
        ID_MingHunGalaxy_1 = 3130,
        ID_MingHunGalaxy_2 = 3131,
        ID_MingHunGalaxy_3 = 3132,
        ID_MingHunGalaxy_4 = 3133,
        ID_MingHunGalaxy_5 = 3134,
        ID_MingHunGalaxy_6 = 3135,
        ID_MingHunGalaxy_7 = 3136,
        ID_MingHunGalaxy_8 = 3137,
        ID_MingHunGalaxy_9 = 3138,
        ID_MingHunSpirit_1 = 3140,
        ID_MingHunSpirit_2 = 3141,
        ID_MingHunSpirit_3 = 3142,
        ID_MingHunSpirit_4 = 3143,
        ID_MingHunSpirit_5 = 3144,
        ID_MingHunSpirit_6 = 3145,
        ID_MingHunSpirit_7 = 3146,
        ID_MingHunSpirit_8 = 3147,
        ID_MingHunSpirit_9 = 3148,
        ID_MingYuanPeiYuan_4 = 3150,
        ID_MingYuanPeiYuan_5 = 3151,
        ID_MingYuanPeiYuan_6 = 3152,
        ID_MingYuanPeiYuan_7 = 3153,
        ID_MingYuanPeiYuan_8 = 3154,
        ID_MingYuanPeiYuan_9 = 3155,
        ID_MingYuanPeiYuan_10 = 3156,
        ID_MingYuanPeiYuan_11 = 3157,
        ID_MingYuanGalaxy_1 = 3160,
        ID_MingYuanGalaxy_2 = 3161,
        ID_MingYuanGalaxy_3 = 3162,
        ID_MingYuanGalaxy_4 = 3163,
        ID_MingYuanGalaxy_5 = 3164,
        ID_MingYuanGalaxy_6 = 3165,
        ID_MingYuanGalaxy_7 = 3166,
        ID_MingYuanGalaxy_8 = 3167,
        ID_MingYuanGalaxy_9 = 3168,
        ID_MingYuanSpirit_1 = 3180,
        ID_MingYuanSpirit_2 = 3181,
        ID_MingYuanSpirit_3 = 3182,
        ID_MingYuanSpirit_4 = 3183,
        ID_MingYuanSpirit_5 = 3184,
        ID_MingYuanSpirit_6 = 3185,
        ID_MingYuanSpirit_7 = 3186,
        ID_MingYuanSpirit_8 = 3187,
        ID_MingYuanSpirit_9 = 3188,

        //幻境修行
        ID_RealmPracticeLevelUp = 3200,
        ID_RealmPracticeSetUp = 3201,

        //寻宝活动道具
        ID_AcTreasHuntItemUse1 = 3301,
        ID_AcTreasHuntItemUse2 = 3302,
        ID_AcTreasHuntItemUse3 = 3303,
        ID_AcTreasHuntItemUse4 = 3304,

        //战宠参战系统道具
        ID_WarPetSkillLevelUp = 3401,   //技能升级道具
        ID_WarPetTianFu = 3402, // 天賦對應的三個道具
        ID_WarPetSkill = 3403,  //战宠技能资质提升道具--金魄银魄
        ID_WarPetDecomposes = 3404,   // 战骨分解道具
        ID_WarPetEvolve = 3405,         // 战力站位 骨相进化
        ID_WarPetTacticalLevelUp = 3406,    // 骨相升级
        ID_WarPetTacticalLanWei = 3407,    // 骨相进化
        ID_WatPetEquipCompoundPanel_0 = 3410,   //战宠装备合成
        ID_WatPetEquipStarUpgrade = 3411,       //战宠装备 升星
        ID_WatPetEquipCompoundPanel_1 = 3412,
        ID_WatPetEquipCompoundPanel_2 = 3413,
        ID_WatPetEquipCompoundPanel_3 = 3414,
        ID_WatPetEquipCompoundPanel_4 = 3415,

        //魂力系统
        ID_SoulPowerPanel = 3500,
        //魂力修炼
        ID_ShowSoulPowerLevelUpPanel = 3501,
        //魂力界限
        ID_ShowSoulPowerJieUpPanel = 3502,
        //魂力修炼2
        ID_ShowSoulPowerLevelUpPanel2 = 3503,
        //魂力熔炼
        ID_SoulPowerCompound = 3504,

        //卡包碎片
        ID_CardExpandItem0 = 3600,
        ID_CardExpandItem1 = 3601,
        ID_CardExpandItem2 = 3602,
        ID_CardExpandItem3 = 3603,
        ID_CardExpandItem4 = 3604,
        ID_CardExpandItem5 = 3605,
        ID_CardExpandItem6 = 3606,
        ID_CardExpandItem7 = 3607,
        ID_CardExpandItem8 = 3608,
        ID_CardExpandItem9 = 3609,
        ID_CardExpandItem10 = 3610,
        ID_CardExpandItem11 = 3611,
        ID_CardExpandItem12 = 3612,
        ID_CardExpandItem13 = 3613,
        ID_CardExpandItem14 = 3614,
        ID_CardExpandItem15 = 3615,
        ID_CardExpandItem16 = 3616,
        ID_CardExpandItem17 = 3617,
        ID_CardExpandItem18 = 3618,
        ID_CardExpandItem19 = 3619,
        ID_CardExpandItem20 = 3620,
        ID_CardExpandItem21 = 3621,
        ID_CardExpandItem22 = 3622,
        ID_CardExpandItem23 = 3623,

        //纪凌 副本扫荡
        ID_JiLingAddAttr = 3700,

		//神王殿
        ID_ShenWangDian  = 5000,
        ID_ShenWangDianAttr = 5001,
        ID_ShenWangDianLegend = 5002,
        ID_ShenWangDianEquip  = 5003,
        ID_ShenWangDianFetter = 5004,


        //绑定的卡包,点击蓝色的时候
        ID_ShouHuangXi = 4000,

        ID_DiaCuiLian = 4100,
        ID_DiaGongZhen=4101,

        // 消耗品 新增米卷 米飨 奇缘宝阁 新物兑换 灵虚宝典 灵牒
        ID_MiJuan = 6001,   // 米卷
        ID_MiBao = 6002,    // 米飨
        ID_QiYuanBaoGe = 6003, // 奇缘宝阁兑换
        ID_XinWuDuiHuan = 6004, // 新物兑换
        ID_OpenLongHun       = 6005, // 经脉 消耗品 灵虚宝典 打开灵虚界面
        ID_OpenRongYaoSuit       = 6006, // 容饶   消耗品 灵牒 打开容饶套装
    }

    private int m_SkillIndex = -1;
    private int m_ShenTongIndex = -1;
    private int m_StrId = -1;
    private string m_Message = string.Empty;
    

    /// <summary>
    /// Requests UIForm_604 and then UIForm_608 with no callback, so the second request does not
    /// wait for the first form to finish showing.
    /// </summary>
    private void OnBtnSoulPanelClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
            return;
        ClosePopUI();
        UIManager.ShowUI((int)UIInfo.UIForm_604);
        UIManager.ShowUI((int)UIInfo.UIForm_608);
    }

    private void OnBtnSoulLevelUpPanelClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
            return;
        ClosePopUI();
        // The selected item's UseParam goes straight through as the soul-power panel id. It is
        // read when the callback runs, not at click time, so it uses whatever m_SelectItem holds
        // at that moment.
        UIManager.ShowUI((int)UIInfo.UIForm_604,
            (bool bSync, object[] vParam) =>
            {
                CEventManager.Instance.FireEvent<int, bool>(EEventType.Event_SetSoulPowerPanel,
                         m_SelectItem.GetCommonItemTab.UseParam, true);
            });
        
    }

    /// <summary>
    /// Picks the first soul-power sub-panel the player does not own yet and opens UIForm_604 on it.
    /// Candidates are (UseParam + 1) * 10 + i, with i in [1, 6) by default and [6, 8) for three
    /// specific item ids. Example: UseParam 2 gives candidates 31–35. If PowerDataUnit already
    /// holds ids 31 and 32, subparam becomes 33.
    /// </summary>
    private void OnBtnSoulLevelUpPanelClick2(GameObject vObj)
    {
        if (!CheckFunctionOpen())
            return;
        ClosePopUI();
        int UseParam = m_SelectItem.GetCommonItemTab.UseParam;
        // Fallback when every candidate is already owned: the first id of the default range
        // (UseParam 2 gives 31), even for the three items whose own range is 36–37.
        int subparam = (UseParam + 1) * 10 + 1;
        int curItemID = m_SelectItem.ItemId;
        int listIndex = 1;
        int listIndexMax = 6;
        var ListSoulPowerData = GameManager.gameManager.PlayerDataPool.SoulPowerData.m_SMDSoulPowerData.PowerDataUnit;
        // These three item ids move the search window to i = 6..7 instead of 1..5.
        if (curItemID == 109250006 || curItemID == 109250007 || curItemID == 109250008)
        {
            listIndex = 6;
            listIndexMax = 8;
        }
        for(int i = listIndex;i < listIndexMax;i++)
        {
            int curSubparam = (UseParam + 1) * 10 + i;
            bool hasNext = true;
            // Linear scan of the owned units; any match means the candidate is taken and the next
            // i is tried.
            for (int j = 0; j < ListSoulPowerData.Count; j++)
            {
                if(curSubparam == ListSoulPowerData[j].Id)
                {
                    hasNext = false;
                    break;
                }
            }
            if (hasNext)
            {
                subparam = curSubparam;
                break;
            }
        }
        // subparam is captured after the search, so the callback sends the value chosen at click
        // time.
        UIManager.ShowUI((int)UIInfo.UIForm_604,
            (bool bSync, object[] vParam) =>
            {

                CEventManager.Instance.FireEvent<int, bool>(EEventType.Event_SetSoulPowerPanel,
                         subparam, true);
            });
    }

    /// <summary>
    /// Chooses which soul-power id to open on the step-up view. First preference is a red-point
    /// entry flagged JieUp or All. Failing that, it looks for an owned unit that still has a
    /// next-step table row. If neither exists, it uses the JieYuanRongLian category id.
    /// </summary>
    private void OnBtnSoulJieUpPanelClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())
            return;
        ClosePopUI();
        int reparam = (int)SoulPowerCategoryID.JieYuanRongLian;
        List<int> tmpList = new List<int>();
        bool HaveRedPoint = false;
        var ListSoulPowerData = GameManager.gameManager.PlayerDataPool.SoulPowerData.m_SMDSoulPowerData.PowerDataUnit;
        // The keys are copied into a list so the dictionary can be indexed by position; the first
        // key in that list with a matching flag wins.
        tmpList.AddRange(GameManager.gameManager.PlayerDataPool.SoulPowerData.m_RedPointTypeDic.Keys);
        for (int i = 0; i < tmpList.Count; i++)
        {
            if (GameManager.gameManager.PlayerDataPool.SoulPowerData.m_RedPointTypeDic[tmpList[i]] == SoulPowerRedPointType.JieUp
                || GameManager.gameManager.PlayerDataPool.SoulPowerData.m_RedPointTypeDic[tmpList[i]] == SoulPowerRedPointType.All)
            {
                reparam = tmpList[i];
                HaveRedPoint = true;
                break;
            }
        }
        if(!HaveRedPoint)
        {
            for (int i = 0; i < ListSoulPowerData.Count; i++)
            {
                // Builds the table key for the unit's next step as Id * 1000 + Step + 1. Example:
                // Id 31 at Step 4 gives 31005.
                int SoulJieUpId = ListSoulPowerData[i].Id * 1000 + ListSoulPowerData[i].Step + 1;
                Tab_SoulPowerJieUp csv_soulJieUp = Tab_SoulPowerJieUp.Instance.GetDataById(SoulJieUpId);
                if (csv_soulJieUp != null)
                {
                    // There is no break, so when several units still have a next step, the last
                    // one in PowerDataUnit is chosen.
                    reparam = ListSoulPowerData[i].Id;
                }
            }
        }
      
        // Unlike the two level-up handlers, this one sends false as the second event argument.
        UIManager.ShowUI((int)UIInfo.UIForm_604,
            (bool bSync, object[] vParam) => {
                CEventManager.Instance.FireEvent<int, bool>(EEventType.Event_SetSoulPowerPanel,
                         reparam, false);
            });
    }

    /// <summary>
    /// The item's UseParam, not its ItemId, is written to SoulPowerData.CurrentItemId before
    /// UIForm_211 opens. The callback then switches that form to the Compound category tab.
    /// </summary>
    public void SoulPowerCompoundBtnOnClick(GameObject go)
    {
        if (!CheckFunctionOpen())
            return;
        ClosePopUI();
        GameManager.gameManager.PlayerDataPool.SoulPowerData.CurrentItemId = m_SelectItem.GetCommonItemTab.UseParam;
        UIManager.ShowUI((int)UIInfo.UIForm_211, (bool bSync, object[] vPavam) =>
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, (int)SoulPowerCategoryID.Compound);
        });
    }

    /// <summary>
    /// The item id is handed to CardsExpandPanel through its static UseItemId inside the show
    /// callback. The null check skips the hand-off if no item is selected by the time the form is
    /// shown.
    /// </summary>
    public void CardExpandItemBtnOnClick(GameObject go)
    {
        if (!CheckFunctionOpen())                           // 判断跳转的系统是否开启
            return;
        ClosePopUI();
        UIManager.ShowUI((int)UIInfo.UIForm_874, (bool bSync, object[] vPavam) => {
            if (m_SelectItem != null)
                CardsExpandPanel.UseItemId = m_SelectItem.ItemId;
        });
    }

    /// <summary>
    /// Besides the function gate, this returns early when Utils.IsInOtherWorld(true) is true. The
    /// Tab_CommonItem lookup only checks that the item has a table row; the row itself is not used
    /// afterwards.
    /// </summary>
    public void DianCuiLian(GameObject go)
    {
        if (!CheckFunctionOpen())        // 判断跳转的系统是否开启
                return;
        if (Utils.IsInOtherWorld(true))
            return;
        Tab_CommonItem TableItem = Tab_CommonItem.Instance.GetDataById(m_SelectItem.ItemId);
        if (TableItem == null)
            return;
        // ClosePopUI is called after the show request here, while the soul-power handlers close
        // first and then show.
        UIManager.ShowUI((int)UIInfo.UIForm_625, (bool bSucc, object[] param) =>
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, (int)EDiamondCompoundType.CuiLian);
        });
        ClosePopUI();
    }
    /// <summary>
    /// Same flow as DianCuiLian on the same UIForm_625, but selects the GongZheng tab instead of
    /// CuiLian.
    /// </summary>
    public void DiaGongZhen(GameObject go)
    {
        if (!CheckFunctionOpen())        // 判断跳转的系统是否开启
            return;
        if (Utils.IsInOtherWorld(true))
            return;
        Tab_CommonItem TableItem = Tab_CommonItem.Instance.GetDataById(m_SelectItem.ItemId);
        if (TableItem == null)
            return;
        UIManager.ShowUI((int)UIInfo.UIForm_625, (bool bSucc, object[] param) =>
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, (int)EDiamondCompoundType.GongZheng);
        });
        ClosePopUI();
    }

    /// <summary>
    /// No other-world check here. The item must still have a Tab_CommonItem row before UIForm_612
    /// is requested.
    /// </summary>
    public void JiLingAddAttr(GameObject go)
    {
        if (!CheckFunctionOpen())        // 判断跳转的系统是否开启
            return;
        Tab_CommonItem TableItem = Tab_CommonItem.Instance.GetDataById(m_SelectItem.ItemId);
        if (TableItem == null)
            return;
        // UIForm_618 is requested only from inside UIForm_612's callback, after
        // Event_JiLingAttrShowType fires, so it always follows the first form.
        UIManager.ShowUI((int)UIInfo.UIForm_612, (bool bSucc, object[] param) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_JiLingAttrShowType);
            UIManager.ShowUI((int)UIInfo.UIForm_618);
        });
        ClosePopUI();
    }

    /// <summary>
    /// Opens UIForm_701 and selects one of three talent attributes, chosen from this button's logic
    /// id. It reuses Event_OnDiamondTabSelect, sending a PetAttrType value as the tab index.
    /// </summary>
    private void HuaShenBtnOnClick(GameObject vObj)
    {
        if (!CheckFunctionOpen())        // 判断跳转的系统是否开启
            return;

        ClosePopUI();

        // Physique is the default talent tab. Only ID_ShenShi and ID_ShenZhiTelvarel switch to
        // Intelligence and Agility.
        int nChoiceIndex = (int)PetAttrType.Talent_Physique;

        if (m_CommonData.Id == (int)EItemBtnLogidID.ID_ShenShi)
            nChoiceIndex = (int)PetAttrType.Talent_Intelligence;
        else if (m_CommonData.Id == (int)EItemBtnLogidID.ID_ShenZhiTelvarel)
            nChoiceIndex = (int)PetAttrType.Talent_Agility;

        UIManager.ShowUI((int)UIInfo.UIForm_701, (bool bSync, object[] vParam) =>
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, nChoiceIndex);
        });
    }

    /// <summary>
    /// Same pattern as the diamond handlers, but opens UIForm_873 on the ShouHuangXi tab and skips
    /// the other-world check.
    /// </summary>
    public void OnBtnShouHuangXi(GameObject go)
    {
        if (!CheckFunctionOpen())        // 判断跳转的系统是否开启
            return;
        Tab_CommonItem TableItem = Tab_CommonItem.Instance.GetDataById(m_SelectItem.ItemId);
        if (TableItem == null)
            return;
        UIManager.ShowUI((int)UIInfo.UIForm_873, (bool bSucc, object[] param) =>
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, (int)EDiamondCompoundType.ShouHuangXi);
        });
        ClosePopUI();
    }

    /// <summary>
    /// Puts the selected item on the bag form's UIBagCtrl, then asks the server for the level-2
    /// password prompt of type DataIDChoiceDestroy. When the bag form is not open, no item is
    /// stored but the request is still sent.
    /// </summary>
    private void EquipStepUpChaiJieBtnOnClick(GameObject vObj)
    {
        ClosePopUI();

        GameObject bagui = UIManager.GetUIByUIInfo(UIInfo.UIForm_77);
        if (null != bagui)
        {
            // The item is placed on the bag form's controller, so the step that follows the
            // password prompt can read it from there.
            UIBagCtrl uiBagCtrl = this.CheckAndAddComp<UIBagCtrl>(bagui);
            uiBagCtrl.m_curSelectCitemForLevel2PwdUnLock = m_SelectItem;
        }

        CG_Level2PwdShow msg = new CG_Level2PwdShow();
        msg.type = (int)Level2PwdShowType.DataIDChoiceDestroy;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// Closes the pop-up, then passes the selected item straight to the main player's
    /// CollectionItemInBackPack with a second argument of -1; no form is opened.
    /// </summary>
    private void EquipCollectBtnOnClick(GameObject vObj)
    {
        ClosePopUI();
        ObjManager.Instance.MainPlayer.CollectionItemInBackPack(m_SelectItem, -1);
    }

   
}
