/// <summary>
/// The chapters (sections) of the main story: the current section, its progress, the rewards taken
/// (MissionSectionReward, bit n for section n+1) and the first finished section whose reward is not
/// taken yet.
/// </summary>
public class MissionSectionData
{
    public int MissionSectionId = 1;
    public int MissionSectionProc = 0;
    public int MissionSectionPercent = 0;
    public byte[] MissionSectionReward = null;
    public bool IsAllSectionComplete = false;

    public void ClearData()
    {
        MissionSectionId = 1;
        MissionSectionProc = 0;
        MissionSectionPercent = 0;
        MissionSectionReward = null;
        IsAllSectionComplete = false;
    }

    /// <summary>
    /// A finished section moves the player to the next one; nProc is the progress in percent.
    /// </summary>
    public void UpdateMissionProc(bool bIsInit, bool bIsMissionComplete, int nProc)
    {
        MissionSectionProc = nProc;
        MissionSectionPercent = nProc;
        if (bIsMissionComplete && !bIsInit && MissionSectionPercent >= 100)
        {
            MissionSectionPercent = 100;
        }
    }

    /// <summary>
    /// The first section before the current one (or the current one when finished) whose reward is
    /// not taken, or -1.
    /// </summary>
    public int MissionSectionIdOfUnGetReward
    {
        get
        {
            int last = MissionSectionPercent >= 100 || IsAllSectionComplete ? MissionSectionId : MissionSectionId - 1;
            for (int id = 1; id <= last; id++)
            {
                if (!BitOperator.GetBitFlag(MissionSectionReward, id - 1))
                {
                    return id;
                }
            }
            return -1;
        }
    }

    public bool IsCanGetSectionReward()
    {
        return MissionSectionIdOfUnGetReward != -1;
    }
}
