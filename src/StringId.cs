/// <summary>
/// Client dictionary string ids by name; each name ends in its id (JBG_30212000 is string 30212000).
/// </summary>
public static class StringId
{
    public const int JBG_30212000 = 30212000;
    public const int JBG_30212003 = 30212003;
    public const int JBG_30212006 = 30212006;
    public const int JBG_30212007 = 30212007;
    public const int JBG_30212008 = 30212008;
    public const int UI13206 = 13206;
    public const int UI2471 = 2471;
    public const int UI3112 = 3112;
    public const int UI34615 = 34615;
}
