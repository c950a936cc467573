using System.Collections.Generic;
using Shark;

/// <summary>
/// The red points of the ladder (天梯): a ladder mission whose target is reached and whose award
/// is not taken yet.
/// </summary>
public partial class UpAndRedPointManager
{
    /// <summary>Some ladder mission is done and its award not taken.</summary>
    public bool CheckLadderMissionRedPoint()
    {
        SMDLadderData data = GameManager.gameManager.PlayerDataPool.LadderData;
        if (data == null)
        {
            return false;
        }
        List<SMDLadderMissionUnit> missions = data.LadderMission;
        for (int i = 0; missions != null && i < missions.Count; i++)
        {
            SMDLadderMissionUnit unit = missions[i];
            if (unit != null && !unit.IsAward && unit.MissionTarget > 0 && unit.CurProgress >= unit.MissionTarget)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>The ladder activity's red point: an award of its missions can be taken.</summary>
    public bool CheckLadderRedPoint()
    {
        return CheckLadderMissionRedPoint();
    }
}
