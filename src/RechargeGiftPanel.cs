using UnityEngine;

/// <summary>
/// Logic of the recharge gift page.
/// </summary>
public class RechargeGiftPanel : ComponentBase
{
}
