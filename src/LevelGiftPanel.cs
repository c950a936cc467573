/// <summary>
/// The level gift page of the welfare window (FuLiPanel's Level tab). The window's row has no
/// pages, so this page never opens: only what FuLiPanel calls is kept.
/// </summary>
public class LevelGiftPanel : ComponentBase
{
}
