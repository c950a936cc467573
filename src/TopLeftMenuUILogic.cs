using UnityEngine;

/// <summary>
/// Logic of the top-left menu of the main UI.
/// </summary>
public class TopLeftMenuUILogic : ComponentBase
{
}
