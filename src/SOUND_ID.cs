/// <summary>
/// Sound ids (Tab_Sounds) of the purchase-and-restitution and opening-activity windows.
/// </summary>
public static class SOUND_ID
{
    public const int VIEW_BUTTON_CLICK = 22021;
    public const int VIEW_HELP_BUTTON = 21042;
    public const int VIEW_OPEN_BUTTON = 22001;
}
