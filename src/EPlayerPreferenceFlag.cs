/// <summary>
/// Bits of PlayerPreferenceData.AutoCombatSkillUseDrug (read with BitOperator.GetBitFlag).
/// The two whole-value presets are the defaults written back: all drug bits, and all but the
/// pet-skill bits.
/// </summary>
public enum EPlayerPreferenceFlag
{
    AutoCombatUseHpDrug = 0,
    AutoCombatUseMpDrug = 1,
    AutoCombatUseSkill = 2,
    AutoCombatUseBuffDrug = 3,
    AutoCombatUseTeamSkill = 4,
    AutoCombatUseWarpetSkill = 5,
    AutoCombatUseXpSkill = 6,

    AutoCombatSkillUseDrug_31 = 31,
    AutoCombatSkillUseDrug_100 = 100,
}
