/// <summary>
/// Has a single member, Collect, equal to 0, which is also the enum's default value.
/// </summary>
public enum ItemType
{
    Collect = 0,
}
