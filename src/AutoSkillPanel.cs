/// <summary>
/// The auto-combat skill page of the skill window (SkillTabCtrlLogic). It has no row, so it never
/// opens: only what the skill window calls is kept.
/// </summary>
public class AutoSkillPanel : ComponentBase
{
}
