using UnityEngine;

/// <summary>
/// Logic of the stage info of the XuLingXianZhen copy scene.
/// </summary>
public class XuLingXianZhenStageUILogic : ComponentBase
{
}
