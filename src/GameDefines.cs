/// <summary>
/// Game values set at run time: BlessingMax is the top blessing level, the row count of
/// Tab_LevelSealAttr (set when the blessing panel loads).
/// </summary>
public static class GameDefines
{
    public static int BlessingMax = 0;
}
