/// <summary>
/// Defines one field, LvSkill, explicitly set to zero.
/// </summary>
public enum EPlayerBitField
{
    LvSkill = 0,
}
