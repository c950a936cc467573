using UnityEngine;

/// <summary>
/// Logic of the merged-server recharge and consume activity panel.
/// </summary>
public class MergeRechargeAndConsumePanel : ComponentBase
{
}
