/// <summary>
/// Defines two pages: EOCP_Gem is 0 and EOCP_Inlay is 1.
/// </summary>
public enum ECompoundPage
{
    EOCP_Gem = 0,
    EOCP_Inlay,
}
