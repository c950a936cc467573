/// <summary>
/// Defines two limit types, numbered 0 and 1, from REPEAT_LIMIT_TYPE_LEVEL.
/// </summary>
public enum ERepeatJoinLimitType
{
    REPEAT_LIMIT_TYPE_LEVEL = 0,
    REPEAT_JOB_LEVEL_LIMIT,
}
