/// <summary>
/// Guild position enum with only MaxPosition, valued 0.
/// </summary>
public enum GuildPosition
{
    MaxPosition = 0,
}
