/// <summary>
/// Defines one index, SGuildMemberTip, fixed at 3085.
/// </summary>
public enum EUIINDEX
{
    SGuildMemberTip = 3085,
}
