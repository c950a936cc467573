/// <summary>Sound effect ids (Tab_Sounds) of the common buttons.</summary>
public enum SoundCueID
{
    SCI_BTN_COMMON = 22021,
    SCI_BTN_COMMON_NUMBER = 22003,
}
