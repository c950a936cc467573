/// <summary>
/// Sound ids (Tab_Sounds) of the guild list's buttons.
/// </summary>
public enum SoundID
{
    SOUND_BUTTON_CLICK = 22021,
    SOUND_CLICK_UIBUTTON = 22003,
}
