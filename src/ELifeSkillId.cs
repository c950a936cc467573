/// <summary>
/// Numbers ten skill ids consecutively, from ELifeSkillId_CG_NormalCollectItem at 0 through
/// ELifeSkillId_CG_Fish at 9, no two sharing a value.
/// </summary>
public enum ELifeSkillId
{
    ELifeSkillId_CG_NormalCollectItem = 0,
    ELifeSkillId_CG_MissionCollectItem,
    ELifeSkillId_CG_PrayCollectItem,
    ELifeSkillId_CG_GuildBattleFlag,
    ELifeSkillId_CG_AttachCollectItem,
    ELifeSkillId_CG_HelpCollectItem,
    ELifeSkillId_CG_FootCollect,
    ELifeSkillId_CG_ArtifactCollectItem,
    ELifeSkillId_CG_GrabBox,
    ELifeSkillId_CG_Fish,
}
