/// <summary>
/// AutoSearchType enum holding one value, FindNpcByPoint, equal to zero.
/// </summary>
public enum AutoSearchType
{
    FindNpcByPoint = 0,
}
