/// <summary>
/// UI ids (UIInfo) named by window.
/// </summary>
public enum UIWindowName
{
    // The privilege (TeQuan) window.
    WN_TESQUAN_WINDOW = UIInfo.PrivilegeUI,
}
