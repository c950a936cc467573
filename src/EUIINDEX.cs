public enum EUIINDEX
{
    SGuildMemberTip = 3087,
}
