/// <summary>
/// 结婚副本界面。bShoutTeam：副本界面发出组队喊话后为 true，玩家入队时（GC_JoinTeamHandler）
/// 据此处理并清除。
/// </summary>
public class MarryCopySceneUILogic : ComponentBase
{
    public static bool bShoutTeam = false;
}
