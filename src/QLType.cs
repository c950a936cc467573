/// <summary>
/// QiLing kinds shown in the JiLing panels.
/// </summary>
public enum QLType
{
    QiHun = 1,
    Studio = 2,
    Union = 3,
}
