/// <summary>
/// The online gift page of the welfare window (FuLiPanel's OnLine tab). The window's row has no
/// pages, so this page never opens: only what FuLiPanel calls is kept.
/// </summary>
public class OnLineGiftPanel : ComponentBase
{
}
