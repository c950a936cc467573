/// <summary>
/// A bought RMB gift (RMBId) that cannot be bought again before CDTime (server time, ms).
/// </summary>
public class RMBGiftCD
{
    public int RMBId = -1;
    public long CDTime = 0;
}
