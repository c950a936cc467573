/*
 * Progress states of an analysis entry, and the ids of the entries.
 */
namespace Games.GlobeDefine
{
    /// <summary>
    /// The implicit values are NOT_FINISH 0, FINISH_NOT_REWARD 1 and FINISH_REWARDED 2, so a higher
    /// value is further along.
    /// </summary>
    public enum EAnlyzeLogicState
    {
        NOT_FINISH,                 //未完成
        FINISH_NOT_REWARD,          //已完成但未领取
        FINISH_REWARDED,            //已完成并领取
    }

    public enum EAnalyzeLogiceId
    {
        /// <summary>
        /// Ids start at 1, so 0 matches no entry.
        /// </summary>
        ID_QiangHua = 1,
        ID_ChiBang = 2,
        ID_SuiCong = 3,
        ID_ZuoJi = 4,
        ID_GongJiShenBing = 5,
        ID_BaoSHi = 6,
        ID_ShenWen = 7,
        ID_BaoJiShenBing = 8,
        ID_Skill = 9,
        ID_CommonShenQi = 10,
        ID_RoleLevel = 11,
        ID_Combat = 12,
        ID_ChangeJob = 13,
        ID_Section = 14,
        ID_EquipStar = 15,
        ID_EquipQualityStep = 16,
        /// <summary>
        /// The ids skip 17: ID_EquipQualityStep is 16 and ID_BloodLevel is 18.
        /// </summary>
        ID_BloodLevel = 18,
        ID_BloodMix = 19,
        ID_ShenShou = 20,
        ID_LingGang = 21,
        ID_JieYuanCombatPower = 22,
        ID_WarPet = 23,
        ID_SoulPowerCombatPower = 24,
        ID_LingBao = 25,
        ID_HuaShenLevel = 26,
        ID_EquipCollectioin = 27,
        ID_Achievement = 28,
    }
}
