/// <summary>
/// Defines one source type, FLOWERUI, explicitly set to zero.
/// </summary>
public enum EShowSourceType
{
    FLOWERUI = 0,
}
