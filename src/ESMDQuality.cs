/// <summary>
/// Defines one quality, Gold, explicitly set to zero.
/// </summary>
public enum ESMDQuality
{
    Gold = 0,
}
