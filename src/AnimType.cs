/// <summary>
/// AnimType enum with a single value, OpenCenter, equal to zero.
/// </summary>
public enum AnimType
{
    OpenCenter = 0,
}
