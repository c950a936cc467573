using System.Collections.Generic;
using Shark;

/// <summary>
/// One treasure hunt board (an ancient seal search): the state of each square
/// (AcTreasProInfoList), the big rewards as pairs of item id and count (AcTreasBigAwStList) and
/// which squares hold one (mBigAwPos: square index to reward number), the progress in percent
/// and the points the player has on it.
/// </summary>
public class AcTreasureHuntData
{
    public int HuntId;
    public List<int> AcTreasProInfoList = new List<int>();
    public List<int> AcTreasBigAwStList = new List<int>();
    public Dictionary<int, int> mBigAwPos = new Dictionary<int, int>();
    public List<int> RewardState = new List<int>();
    public int Progress = 0;
    public int Level = 0;
    public int UserPoint = 0;

    public AcTreasureHuntData(int nHuntId)
    {
        HuntId = nHuntId;
    }

    /// <summary>Takes the board from the server. A square state of 5 marks a big reward square.</summary>
    public void SetData(SMDAncientSealUnit unit)
    {
        AcTreasProInfoList = new List<int>(unit.TreasureLattice);
        AcTreasBigAwStList = new List<int>(unit.TreasureMaxReward);
        RewardState = new List<int>(unit.TreasureRewardState);
        Progress = unit.TreasureProgress;
        Level = unit.TreasureLevel;
        UserPoint = unit.UserPoint;
        mBigAwPos.Clear();
        int n = 0;
        for (int i = 0; i < AcTreasProInfoList.Count; i++)
        {
            if (AcTreasProInfoList[i] == 5)
            {
                mBigAwPos[i] = n++;
            }
        }
    }

    /// <summary>True while a reward of the board can be taken (reward state 1).</summary>
    public bool HasRewardToTake()
    {
        return RewardState.Contains(1);
    }
}
