/// <summary>
/// The VIP invest the player bought: its type, when it started, how it refreshes, the days left,
/// and the days whose reward was taken (InvestTags, one bit a day from bit 0).
/// </summary>
public class VIPInvestData
{
    public int VIPInvestStartTime = 0;
    public int VIPInvestType = 0;
    public int RefreshType = 0;
    public int ResidueInvestDays = 0;
    public int InvestTags = 0;

    public bool IsHaveVIPInvest()
    {
        return VIPInvestStartTime > 0;
    }

    public int GetDayTags()
    {
        return InvestDays.DayTags(VIPInvestStartTime);
    }
}
