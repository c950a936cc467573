/// <summary>
/// Sound ids (Tab_Sounds) of clicks, window openings and model changes.
/// </summary>
public static class SoundConst
{
    public const int BUTTON_CLICK = 22021;
    public const int BtnClick = 22021;
    public const int Sound_ClickOpenUi = 22001;
    public const int SHOW_WINDOW = 22001;
    public const int SKILL_ATTR_SHOW = 22032;
    public const int ModelChange = 22003;
}
