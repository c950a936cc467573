/// <summary>
/// Sound ids (Tab_Sounds) of the VIP panel.
/// </summary>
public static class SoundDataManager
{
    public const int OPEN_PANEL_BUTTON = 22001;
}
