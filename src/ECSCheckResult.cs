/// <summary>
/// The server's result of checking a team member before entering a copy scene; the client reads
/// it only as a number (GC_TeamResultHandler.ShowTips maps each number to a tip).
/// </summary>
public enum ECSCheckResult
{
    ECSCR_OK = 0,
}
