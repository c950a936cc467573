/// <summary>
/// Logic of the points (积分) pages of the shop window (sub-pages 2 and 4).
/// </summary>
public class ShopJiFenPanel : ComponentBase
{
}
