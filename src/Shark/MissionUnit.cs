/*
 * Holds one mission's state: id, state, flag, Param list, branch list and a timestamp stamped by
 * SetDirty. It is built from an SMDMissionUnit record, from a bare id, or from a branch list whose
 * last element becomes the id.
 */
using System.Collections.Generic;


namespace Shark
{
   public class MissionUnit
    {
        public int MissionId = -1;
        public EMission_State State;
        private int m_nFlag;
        public List<int> m_BranchList = new List<int>();
        public List<int> Param;
        public int CommonTipStrId = -1;
        private long m_lTime; 

        public bool Select;

        public int Flag
        {
            get { return m_nFlag; }
            set { m_nFlag = value; }
        }

        public List<int> BranchList
        {
            get { return m_BranchList; }
        }

        public MissionUnit(SMDMissionUnit smdUnit)
        {
            MissionId = smdUnit.MissionId;
            State = (EMission_State)smdUnit.State;
            m_nFlag = smdUnit.Flag;
            // Keeps the list from smdUnit.Param itself; no copy is made here.
            Param = smdUnit.Param;
            Select = false;
        }

        public MissionUnit(int missionId)
        {
            MissionId = missionId;
        }

        public MissionUnit(List<int> branchList)
        {
            // For [3, 7, 12] this gives MissionId 12 and a BranchList holding all three. An empty
            // list throws, because the index is -1.
            MissionId = branchList[branchList.Count - 1];
            m_BranchList.AddRange(branchList);
        }

        public void SetDirty()
        {
            // Until this runs once, GetTime returns 0.
            m_lTime = ServerTimeHelper.CurServerTime;
        }

        public long GetTime()
        {
            return m_lTime;
        }
    }

}
