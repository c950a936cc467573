/// <summary>
/// GlobalMsgIDDefine: the Tab_StrDictionary keys ("#{id}") of the tips the code shows by name; the ids
/// (990001-990006) are ours.
/// </summary>
public static class GlobalMsgIDDefine
{
    public const string SYSYTEM_RENAME = "#{990001}";
    public const string GUILDHONE_SUCCESS = "#{990002}";
    public const string SYSTEM_470 = "#{990003}";
    public const string TXTID_SQZZ = "#{990004}";
    public const string SYSTEM_SQSWSL = "#{990005}";
    public const string SYSTEM_QQLW = "#{990006}";
}
