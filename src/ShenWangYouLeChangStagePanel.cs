using UnityEngine;

/// <summary>
/// Logic of the stage info of the ShenWang YouLeChang copy scene.
/// </summary>
public class ShenWangYouLeChangStagePanel : ComponentBase
{
    public void InitPanel()
    {
        SetRootObjActive(true);
    }
}
