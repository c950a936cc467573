/// <summary>
/// Sound ids (Tab_Sounds) of the experience copy scene's screens.
/// </summary>
public static class SoundName
{
    public const int ConfirmButtonSound = 22021;
    public const int BUTTON_SOUND_NAME = 22021;
    public const int VictoryEffect2 = 21043;
}
