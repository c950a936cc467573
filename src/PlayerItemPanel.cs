/// <summary>
/// 玩家物品面板。eCloseType：标题栏关闭按钮关闭的界面编号（传给 UICommonTitle.Init）。
/// </summary>
public class PlayerItemPanel : ComponentBase
{
    public static class eCloseType
    {
        // 卡牌玩法（活动）界面
        public const int Activity = UIInfo.CardGamePanel;
    }
}
