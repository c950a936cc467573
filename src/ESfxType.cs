/// <summary>
/// Numbers three types: BOOENCLOSE 0, BUTTONCLICK 1, BOOEN 2.
/// </summary>
public enum ESfxType
{
    BOOENCLOSE = 0,
    BUTTONCLICK,
    BOOEN,
}
