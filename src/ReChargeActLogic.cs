using UnityEngine;

/// <summary>
/// Logic of the recharge activity page.
/// </summary>
public class ReChargeActLogic : ComponentBase
{
}
