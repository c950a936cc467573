/// <summary>Level thresholds of the experience rules.</summary>
public enum EXP_LIMIT_TYPE
{
    /// <summary>From this level on the level-up shows the special (level 150) effect.</summary>
    NEIGONGCAOYUAN_EXP_DIE_OPEN = 150,
}
