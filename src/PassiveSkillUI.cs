using UnityEngine;

/// <summary>
/// Logic of the passive skill page.
/// </summary>
public class PassiveSkillUI : ComponentBase
{
}
