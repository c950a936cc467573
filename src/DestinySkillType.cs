/// <summary>
/// Defines one value, MingHunSkill, explicitly set to zero.
/// </summary>
public enum DestinySkillType
{
    MingHunSkill = 0,
}
