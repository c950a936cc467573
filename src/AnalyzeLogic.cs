using Shark;

/// <summary>
/// Progress of one "become stronger" analysis entry (a Tab_StrengthenBase row): how far the
/// player is (current out of target), shown as "current/target" and as a percentage.
/// </summary>
public class AnalyzeLogic
{
    public int Id;
    public string Icon = string.Empty;
    private long m_nCurrent = 0;
    private long m_nTarget = 0;

    public AnalyzeLogic(int nId)
    {
        Id = nId;
    }

    public void SetProgress(long nCurrent, long nTarget)
    {
        m_nCurrent = nCurrent;
        m_nTarget = nTarget;
    }

    public bool ProgressFull
    {
        get { return m_nTarget > 0 && m_nCurrent >= m_nTarget; }
    }

    public string StrProgress
    {
        get { return m_nCurrent + "/" + m_nTarget; }
    }

    /// <summary>The progress as a whole percentage, capped at 100.</summary>
    public string GetCurRate(Tab_StrengthenBase vTargetBase)
    {
        if (m_nTarget <= 0)
        {
            return "0%";
        }
        long rate = m_nCurrent * 100 / m_nTarget;
        return (rate > 100 ? 100 : rate) + "%";
    }
}
