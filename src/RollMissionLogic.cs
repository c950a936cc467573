using UnityEngine;

/// <summary>
/// Logic of the roll mission page.
/// </summary>
public class RollMissionLogic : ComponentBase
{
}
