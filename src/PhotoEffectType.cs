/// <summary>
/// The photo mode's effect kinds; 1 to 4 are the filter kinds a photo can carry (table ids).
/// </summary>
public enum PhotoEffectType
{
    Invalid_Type = 0,
    LvTelvarel_Type = 1,
    TeXiao_Type = 2,
    WenZi_Type = 3,
    BianKuang_Type = 4,
}
