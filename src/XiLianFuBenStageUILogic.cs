using UnityEngine;

/// <summary>
/// Logic of the stage info of the XiLian copy scene.
/// </summary>
public class XiLianFuBenStageUILogic : ComponentBase
{
}
