/// <summary>
/// Numbers three dots: BUY_MID_BTN 0, BUY_MID_GET_BTN 1, BUY_MID_SKILL_BTN 2.
/// </summary>
public enum EUiDot
{
    BUY_MID_BTN = 0,
    BUY_MID_GET_BTN,
    BUY_MID_SKILL_BTN,
}
