using UnityEngine;

/// <summary>
/// Logic of the lose panel of the MoNengFeiXu copy scene.
/// </summary>
public class MoNengFeiXuLosePanel : ComponentBase
{
}
