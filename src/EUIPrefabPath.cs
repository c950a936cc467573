/// <summary>
/// Fixes five values: ChiJiSun_PingJia 442, YQS_UI_ChiJiSun 529, the rest 3087 to 3089.
/// </summary>
public enum EUIPrefabPath
{
    ChiJiSun_PingJia = 442,
    FL2_MysteriousGiftHistoryRecordTips = 3087,
    YQS_UI_ChiJiSun_DailyMission = 3088,
    GameHelp = 3089,
    YQS_UI_ChiJiSun = 529,
}
