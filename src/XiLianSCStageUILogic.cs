using UnityEngine;

/// <summary>
/// Logic of the stage info of the XiLian SC copy scene.
/// </summary>
public class XiLianSCStageUILogic : ComponentBase
{
}
