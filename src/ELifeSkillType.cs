/// <summary>
/// Numbers eleven skill types in declaration order, from ELifeSkillType_Normal at 0 to
/// ELifeSkillType_TuTeng at 10.
/// </summary>
public enum ELifeSkillType
{
    ELifeSkillType_Normal = 0,
    ELifeSkillType_Attach,
    ELifeSkillType_Help,
    ELifeSkillType_Artifact,
    ELifeSkillType_Crystal,
    ELifeSkillType_GrabBox,
    ELifeSkillType_Fish,
    ELifeSkillType_Mission,
    ELifeSkillType_Pray,
    ELifeSkillType_GuildBattle,
    ELifeSkillType_TuTeng,
}
