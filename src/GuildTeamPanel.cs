/// <summary>
/// 帮会分组面板。ClickedGroupId：最近点中的分组编号（大于 0 为实际分组，-1 为未分组，小于 -1
/// 为没有点中任何分组），成员 Tips 据此显示任命/撤销按钮。
/// </summary>
public class GuildTeamPanel : ComponentBase
{
    public static int ClickedGroupId = -2;
}
