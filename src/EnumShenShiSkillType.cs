public enum EnumShenShiSkillType
{
    SkillType_Best = 0,
    SkillType_Higher,
    Normal,
}
