/// <summary>
/// Defines two tags: Tianmo is 0 and Jewel is 1.
/// </summary>
public enum ETatooPanelTag
{
    Tianmo = 0,
    Jewel,
}
