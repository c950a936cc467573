namespace Shark
{
    /// <summary>
    /// Rank of a fortune-telling (XingYun guide event) result, its EvaLevel column: from the best,
    /// YuanJi, down to XiaoJi.
    /// </summary>
    public enum QiYuanTalentLevel
    {
        TalentLv_YuanJi = 1,
        TalentLv_ShangJi = 2,
        TalentLv_DaJi = 3,
        TalentLv_ZhongJi = 4,
        TalentLv_XiaoJi = 5,
    }
}
