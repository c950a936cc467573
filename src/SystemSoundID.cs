/// <summary>
/// Sound ids (Tab_Sounds) of system buttons.
/// </summary>
public static class SystemSoundID
{
    public const int ClickBtn = 22021;
}
