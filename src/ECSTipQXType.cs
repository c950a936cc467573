/// <summary>
/// Defines two tip types: Type_Build is 0 and Type_Boss is 1.
/// </summary>
public enum ECSTipQXType
{
    Type_Build = 0,
    Type_Boss,
}
