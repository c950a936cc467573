/// <summary>
/// Animation kinds of UIAnimationUtil.AddPopUIAnimation (1 and 2 both grow the window).
/// </summary>
public enum PopType
{
    FadeIn = 0,
    SmallToBig = 2,
}
