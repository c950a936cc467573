/// <summary>
/// Defines one id, LingGang1, explicitly set to zero.
/// </summary>
public enum ENpcMonsterId
{
    LingGang1 = 0,
}
