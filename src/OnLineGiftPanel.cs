/// <summary>
/// The online gift page of the welfare window (FuLiPanel's OnLine tab). The window's pages are rows
/// of Tab_UISubPanel and this one has none, so it never opens: only what FuLiPanel calls is kept.
/// </summary>
public class OnLineGiftPanel : ComponentBase
{
}
