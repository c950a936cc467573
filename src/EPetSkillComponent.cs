/// <summary>
/// Defines one component, Active, explicitly set to zero.
/// </summary>
public enum EPetSkillComponent
{
    Active = 0,
}
