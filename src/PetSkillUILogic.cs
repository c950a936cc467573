using UnityEngine;

/// <summary>
/// Logic of the pet skill page.
/// </summary>
public class PetSkillUILogic : ComponentBase
{
    public void Show(bool bShow)
    {
        SetRootObjActive(bShow);
    }
}
