/// <summary>
/// GlobalMsgIDDefine: numbers the code passes where a plain string is expected.
/// </summary>
public static class GlobalMsgIDDefine
{
    public const string SYSYTEM_RENAME = "SYSYTEM_RENAME";
    public const string GUILDHONE_SUCCESS = "GUILDHONE_SUCCESS";
    public const string SYSTEM_470 = "SYSTEM_470";
    public const string TXTID_SQZZ = "TXTID_SQZZ";
    public const string SYSTEM_SQSWSL = "SYSTEM_SQSWSL";
    public const string SYSTEM_QQLW = "SYSTEM_QQLW";
}
