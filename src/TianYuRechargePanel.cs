/// <summary>
/// Logic of the TianYu (清月礼金) recharge page of the VIP panel.
/// </summary>
public class TianYuRechargePanel : ComponentBase
{
}
