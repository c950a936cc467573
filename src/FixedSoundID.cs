/// <summary>
/// FixedSoundID: numbers the code passes where a plain int is expected.
/// </summary>
public static class FixedSoundID
{
    public const int TAB_BASE_ATTR_BTN = 0;
    public const int WX_UI_XULIAN_OFF = 1;
}
