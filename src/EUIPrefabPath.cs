public enum EUIPrefabPath
{
    ChiJiSun_PingJia = 442,
    FL2_MysteriousGiftHistoryRecordTips = 3089,
    YQS_UI_ChiJiSun_DailyMission = 3090,
    GameHelp = 3091,
    YQS_UI_ChiJiSun = 529,
}
