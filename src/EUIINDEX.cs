public enum EUIINDEX
{
    SGuildMemberTip = 0,
}
