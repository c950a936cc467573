/// <summary>
/// EGameSound: numbers the code passes where a plain int is expected.
/// </summary>
public static class EGameSound
{
    public const int SOUND_UI_015 = 0;
    public const int SOUND_UI_003 = 1;
}
