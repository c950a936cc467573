// The numbers are the event-queue types the code queues (FuncEventManager.AddCacheEventQueue,
// EEventType's event-queue block): 1 the temporary bag, 3 a team invite, 4 a guild invite, 5 mail,
// 6 an activity (AcitivityID); the rest, which nothing queues by number, follow 16.
public enum EventUnitType
{
    EUT_VitalityNotice = 6,
    EUT_MarryInvite = 17,
    EUT_RealName,
    EUT_BagIsFull = 1,
    EUT_SystemNotice = 19,
    EUT_ReceiveTeamInvite = 3,
    EUT_ReceiveGuildInvite = 4,
    EUT_OpenReward = 20,
    EUT_ActivityOver,
    EUT_HasMail = 5,
    EUT_UpdateGame = 22,
    EUT_MarryGift,
    EUT_AgreeMarry,
    EUT_AgreeBreakMarry,
}
