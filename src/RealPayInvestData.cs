/// <summary>
/// The real-pay invest the player bought: when it started, the days left, and the days whose
/// reward was taken (InvestTags, one bit a day from bit 0).
/// </summary>
public class RealPayInvestData
{
    public int RealPayInvestStartTime = 0;
    public int ResidueInvestDays = 0;
    public int InvestTags = 0;

    public bool IsHaveRealPayInvest()
    {
        return RealPayInvestStartTime > 0;
    }

    /// <summary>
    /// The bits of the days up to today: a reward is due for each such bit not set in InvestTags.
    /// </summary>
    public int GetDayTags()
    {
        return InvestDays.DayTags(RealPayInvestStartTime);
    }
}
