/// <summary>
/// Defines one status, Canget, explicitly set to zero.
/// </summary>
public enum EBlackCardRewardStauts
{
    Canget = 0,
}
