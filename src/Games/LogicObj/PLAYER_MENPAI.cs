/// <summary>
/// Occupations (MenPai) for the jump sounds.
/// </summary>
public enum PLAYER_MENPAI
{
    MP_GYW = 0,
    MP_ZXGJ = 1,
    MP_YM = 2,
    MP_CYT = 3,
}
