/// <summary>
/// Defines one value, XinWuExchange, explicitly set to zero.
/// </summary>
public enum EActivityFuliBusinessType
{
    XinWuExchange = 0,
}
