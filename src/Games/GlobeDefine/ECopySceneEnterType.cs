namespace Games.GlobeDefine
{
    /// <summary>
    /// Values run from 0 to 12 with no gaps, so each member's value also equals its position in the
    /// list.
    /// </summary>
    public enum ECopySceneEnterType
    {
        Type_Exp = 0,                    //经验副本
        Type_JalsaBexJiTanXu = 1,            //太古祭坛虚
        Type_KingMoBai = 2,             //王者膜拜
        Type_LiTianHuanTelvarel = 3,          //历天幻镜
        Type_MoDuo = 4,              //魔夺
        Type_XueShiBaoKu = 5,             //雪石宝窟
        Type_JuHun = 6,      //聚魂
        Type_HuanTianShenDian = 7,      //幻天神殿
        Type_TongTianMiShi = 8,      //通天秘城
        Type_GuDiMiTelvarel = 9,      //古迪秘境
        Type_MoneyCopyScene = 10,      //金钱副本
        Type_ShenWangYouLeChang = 11, //神王游乐场
        Type_XuLingXianZhen = 12, //虚灵仙阵
    };
}
