/// <summary>
/// Sound effect ids (Tab_Sounds) by name: 22001 window open, 22002 close, 22003 button, 22021 the
/// default click, 22030 buying.
/// </summary>
public static class SOUND
{
    public const int UI_UNIVERSAL_DIALOGUE_OPEN_AUDIO = 22001;
    public const int UISOUND_CLOSEBTN = 22002;
    public const int UI_CLORE_BTN_AUDIO = 22002;
    public const int UI_BUT = 22003;
    public const int UI_NORMAL_BTN_AUDIO = 22021;
    public const int CLICK_SOUND3 = 22021;
    public const int BUY_ITEM = 22030;
    public const int SHAKE_BAOXIANG1 = 22012;
    public const int SHAKE_BAOXIANG2 = 22013;
    public const int guanghuan_cardindex4 = 22035;
    public const int guanghuan_cardindex6 = 22036;
    public const int UI_WUHUN_GET_AUDIO = 21043;
}
