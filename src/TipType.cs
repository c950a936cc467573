/// <summary>
/// How a floating tip is queued: NotFrequency tips are not repeated while the same text is still
/// showing.
/// </summary>
public enum TipType
{
    Normal = 0,
    NotFrequency = 1,
}
