/// <summary>
/// EnumShenShiSkillType: numbers the code passes where a plain int is expected.
/// </summary>
public static class EnumShenShiSkillType
{
    public const int SkillType_Best = 0;
    public const int SkillType_Higher = 1;
    public const int Normal = 2;
}
