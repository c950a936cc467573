using UnityEngine;

/// <summary>
/// Logic of the win panel of the Moduodoushou copy scene.
/// </summary>
public class ModuodoushouWinPanel : ComponentBase
{
}
