/// <summary>
/// Defines two statuses: Status_Recommend is 0 and Status_Custom is 1.
/// </summary>
public enum EPaletteStatus
{
    Status_Recommend = 0,
    Status_Custom,
}
