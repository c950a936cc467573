using UnityEngine;

/// <summary>
/// Logic of the win panel of the MoNengFeiXu copy scene.
/// </summary>
public class MoNengFeiXuWinPanel : ComponentBase
{
}
