public enum EGameSound
{
    SOUND_UI_015 = 0,
    SOUND_UI_003,
}
