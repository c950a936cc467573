public enum EUIPrefabPath
{
    ChiJiSun_PingJia = 0,
    FL2_MysteriousGiftHistoryRecordTips,
    YQS_UI_ChiJiSun_DailyMission,
    GameHelp,
    YQS_UI_ChiJiSun,
}
