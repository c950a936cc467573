/// <summary>
/// AudioId: numbers the code passes where a plain int is expected.
/// </summary>
public static class AudioId
{
    public const int UI_BUTTON_OK = 0;
    public const int UI_BUTTON_TAB = 1;
    public const int UI_BUTTON_CANCEL = 2;
}
