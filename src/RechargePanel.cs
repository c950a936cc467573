using UnityEngine;

/// <summary>
/// Logic of the recharge page.
/// </summary>
public class RechargePanel : ComponentBase
{
}
