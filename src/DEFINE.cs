/// <summary>
/// DEFINE enum holding only NONE_VALUE, whose value is zero.
/// </summary>
public enum DEFINE
{
    NONE_VALUE = 0,
}
