/// <summary>
/// Kinds of skill icon that UIManager.SetSkillIcon takes.
/// </summary>
public static class SkillIconType
{
    public const int SI_Normal = 0;
}
