/// <summary>
/// Numbers five types from Skill_Del_Hp at 0 to Skill_Del_ApMulti at 4.
/// </summary>
public enum ESkillDelGainsType
{
    Skill_Del_Hp = 0,
    Skill_Del_HpMulti,
    Skill_Del_Money,
    Skill_Del_Ap,
    Skill_Del_ApMulti,
}
