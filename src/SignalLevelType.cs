/// <summary>
/// Network signal levels by ping; the value less one is the index of the wifi sprite.
/// </summary>
public enum SignalLevelType
{
    Low = 1,
    Mid = 2,
    Good = 3,
    Full = 4,
}
