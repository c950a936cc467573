/*
 * Mission kinds for the Monday luck draw, numbered 0 to 2: activity, recharge and daily login.
 */
namespace Games.GlobeDefine
{
    public enum EMondayLuckDrawMissionType
    {
        Type_ActivityVitatly = 0,    //任务类型为活跃度
        Type_Recharge = 1,           //任务类型是充值
        Type_DailyLogin = 2,         //任务类型是登录
    }
}
