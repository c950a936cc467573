/// <summary>
/// Sound ids (Tab_Sounds) of the draw panels and the JieYuan level-up screen.
/// </summary>
public static class SOUND_TYPE
{
    public const int UI_OPEN_REWARD_PANEL = 21043;
    public const int UI_SWITCH_TAB = 22003;
    public const int UI_PROBABILITYCARD = 22012;
    public const int LINGHUN_GUANGGAO_JINDUTIAO = 22032;
    public const int LINGHUN_GUANGGAO_HECHENG = 22036;
    public const int LOCAL_UI_CLOSE_BUTTON = 22002;
}
