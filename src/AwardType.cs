/// <summary>
/// Three AwardType values numbered 0 to 2, from AwardTypeDead onward.
/// </summary>
public enum AwardType
{
    AwardTypeDead = 0,
    ActiveTypeOffline,
    AwardTypeTask,
}
