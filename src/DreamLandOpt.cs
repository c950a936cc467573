/// <summary>
/// Numbers twelve operations from OptUpgLandLevel at 0 through DreamLandOptLearnSkill at 11.
/// </summary>
public enum DreamLandOpt
{
    OptUpgLandLevel = 0,
    OptUpgLandAttr,
    OptUpgLandLegendSkillLevel,
    OptActiveEquip,
    OptAutoEquip,
    OptUpgEquipAttr,
    OptUpgEquipLevel,
    OptInitSelfData,
    OptSetTura,
    SHEN_WANG_ACTIVE,
    SHEN_WANG_UP,
    DreamLandOptLearnSkill,
}
