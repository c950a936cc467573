/// <summary>
/// Sound ids (Tab_Sounds) of the marriage screens.
/// </summary>
public static class SoundTable
{
    public static class eType
    {
        public const int COMMON_BUTTON_CLICK = 22021;
        public const int CLICK_GENERAL_BOARD = 22003;
    }
}
