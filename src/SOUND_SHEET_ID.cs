/// <summary>
/// Sound ids (Tab_Sounds) named by their row.
/// </summary>
public static class SOUND_SHEET_ID
{
    public const int ID_22002_BUTTON_ONCLICK = 22002;
}
