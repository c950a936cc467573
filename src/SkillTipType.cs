/// <summary>
/// Which kind of skill a skill tip shows.
/// </summary>
public enum SkillTipType
{
    NormalSkill = 0,
    PassiveSkill = 1,
    StarSoulTip = 2,
    StarSoulJiBan = 3,
    DestinySkill = 4,
    BoolSkillTip = 5,
    ChickenLittleSkill = 6,
    ChangeJob = 7,
    WarPetPassiveSkill = 8,
    WarPetRandomSkill = 9,
}
