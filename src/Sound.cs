/// <summary>
/// Sound ids (Tab_Sounds) of the stone inlay screen's buttons.
/// </summary>
public static class Sound
{
    public const int EEffect_UI_Btn01 = 22021;
    public const int EEffect_UI_Btn04 = 22003;
}
