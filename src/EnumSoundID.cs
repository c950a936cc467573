/// <summary>
/// EnumSoundID: numbers the code passes where a plain int is expected.
/// </summary>
public static class EnumSoundID
{
    public const int EFFECT_ClickButton = 0;
}
