/*
 * Pairs a mission id with an optional sort index and orders such pairs. An explicit index decides
 * when both sides have one; otherwise mission state and type from the mission manager decide.
 */
using System.Collections.Generic;

namespace Games.Mission
{
    public class MissionPriority
    {
        public int MissionID;
        public int SortIndex;

        public MissionPriority()
        {
            // -1 marks SortIndex as unset, which sends the comparer to its state rules.
            MissionID = -1;
            SortIndex = -1;
        }

        public MissionPriority(int missionid)
        {
            MissionID = missionid;
            SortIndex = -1;
        }
    }
    
    
    public class MissionPriorityCompare : IComparer<MissionPriority>
    {
        public int Compare(MissionPriority left, MissionPriority right)
        {
            if (left == null || right == null) return -1;
            // Both indexes must be set; if only one side has an index, it is ignored. Indexes 3
            // and 7 give -1, so 3 sorts first.
            if (left.SortIndex != -1 && right.SortIndex != -1)
            {
                if (left.SortIndex < right.SortIndex) { return -1; }
                else if (left.SortIndex > right.SortIndex) { return 1; }
                return 0;
            }
            int leftstate = (int)GameManager.gameManager.MissionManager.GetMissionState(left.MissionID);
            int rightstate = (int)GameManager.gameManager.MissionManager.GetMissionState(right.MissionID);

            int lefttype = (int)GameManager.gameManager.MissionManager.GetMissionType(left.MissionID);
            int righttype = (int)GameManager.gameManager.MissionManager.GetMissionType(right.MissionID);

            // With equal states, main missions sort before other types. With different states, a
            // mission in MS_HANDIN sorts first. Any other pair compares equal.
            if (leftstate == rightstate)
            {
                if (lefttype == (int)EMissionType.MT_MAIN && (int)righttype != (int)EMissionType.MT_MAIN) { return -1; }
                if ((int)lefttype != (int)EMissionType.MT_MAIN && righttype == (int)EMissionType.MT_MAIN) { return 1; }
            }
            else
            {
                if (leftstate == (int)EMissionState.MS_HANDIN) { return -1; }
                if (rightstate == (int)EMissionState.MS_HANDIN) { return 1; }
            }
            return 0;
        }
    }
}
