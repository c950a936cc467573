using UnityEngine;

/// <summary>
/// Logic of the lose panel of the Moduodoushou copy scene.
/// </summary>
public class ModuodoushouLosePanel : ComponentBase
{
}
