/// <summary>
/// Sound ids (Tab_Sounds) of the welfare panels' clicks.
/// </summary>
public static class SoundConfig
{
    public const int Sound_UiClick = 22021;
    public const int Sound_UiClick_02 = 22003;
    public const int Sound_UiClick_03 = 22012;
}
