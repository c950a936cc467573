public enum EventUnitType
{
    EUT_VitalityNotice = 0,
    EUT_MarryInvite,
    EUT_RealName,
    EUT_BagIsFull,
    EUT_SystemNotice,
    EUT_ReceiveTeamInvite,
    EUT_ReceiveGuildInvite,
    EUT_OpenReward,
    EUT_ActivityOver,
    EUT_HasMail,
    EUT_UpdateGame,
    EUT_MarryGift,
    EUT_AgreeMarry,
    EUT_AgreeBreakMarry,
}
