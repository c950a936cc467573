/// <summary>
/// Sound ids (Tab_Sounds) of the pet training screen.
/// </summary>
public enum SoundType
{
    UI_COMBINE = 22036,
    UI_CHARGE = 22032,
    UI_STRENGTHENING = 22020,
    UI_FLIPPAGE = 22003,
    UI_INTERFACE = 22001,
}
