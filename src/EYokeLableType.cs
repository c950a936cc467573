/// <summary>
/// Numbers thirteen labels consecutively, from YokeListLabel at 0 to YokeLavelUp at 12.
/// </summary>
public enum EYokeLableType
{
    YokeListLabel = 0,
    YokeCanHunJiangLabel,
    LineupLabel,
    EquipLabel,
    LockEquipItemLabel,
    TotalEquipItemLabel,
    AttrTitle,
    LevelTitle,
    AttrTitle1,
    SkillTitle,
    RedeemItemLabel,
    LockYokeEquipHunJiang,
    YokeLavelUp,
}
