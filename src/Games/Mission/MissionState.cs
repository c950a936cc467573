/*
 * Mission states; Mission_None is 0, so a fresh value means no state.
 */
namespace Games.Mission
{
    /// <summary>
    /// 成就任务的状态。
    /// </summary>
    public enum MissionState
    {
        Mission_None = 0,
        Mission_Accepted = 1,
        Mission_Completed = 2,
        Mission_Failed = 3,
    }
}
