namespace Games.GlobeDefine
{
    public enum EPrivilegeTagType : int
    {
        /// <summary>
        /// Invalid is 0, so real tags start at 1 and an unset field means Invalid.
        /// </summary>
        Invalid = 0,
        QiangHua = 1,       // 强化
        XiLian = 2,         // 洗练
        ShenBing = 3,       // 神兵
        BaoShi = 4,         // 宝石
        ShenPu = 5,         // 神谱
        LingBao = 6,        // 灵宝
    };
}
