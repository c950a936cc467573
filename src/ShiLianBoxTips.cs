using UnityEngine;

/// <summary>
/// Logic of the trial (ShiLian) box tips.
/// </summary>
public class ShiLianBoxTips : ComponentBase
{
}
