/// <summary>
/// ECommonSoundID: numbers the code passes where a plain int is expected.
/// </summary>
public static class ECommonSoundID
{
    public const int ECommonSoundID_ButtonClick = 0;
    public const int ECommonSoundID_HookClick = 1;
}
