/// <summary>Opening animations by name; each value is the nType of UIAnimationUtil.AddPopUIAnimation.</summary>
public enum _PopAnimType
{
    FADE_IN = 0,
    TOP_TO_BOTTOM = 1,
    CENTER = 2,
}
