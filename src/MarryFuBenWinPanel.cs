using UnityEngine;

/// <summary>
/// Logic of the win panel of the marriage copy scene.
/// </summary>
public class MarryFuBenWinPanel : ComponentBase
{
}
