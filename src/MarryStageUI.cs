using UnityEngine;

/// <summary>
/// Logic of the marriage stage UI.
/// </summary>
public class MarryStageUI : ComponentBase
{
    public void OnShow(bool bShow)
    {
        SetRootObjActive(bShow);
    }
}
