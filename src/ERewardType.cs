/// <summary>
/// Defines one reward type, ACTIVITY_DAZHIGOU, explicitly set to zero.
/// </summary>
public enum ERewardType
{
    ACTIVITY_DAZHIGOU = 0,
}
