/// <summary>
/// Has a single member, E_JIPING_LIMIT_TaskPosition, equal to 0, which is also the type's default.
/// </summary>
public enum JipingLimitType
{
    E_JIPING_LIMIT_TaskPosition = 0,
}
