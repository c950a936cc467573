/*
 * Parses one row of seven columns from a tab-separated line: ID, four integer lists, the IsBind
 * boolean and a Label string. Each goes through its DataProvider helper, and GetId returns ID.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_CardRankRewardBase (Resources/Tables/Tab_CardRankRewardBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_CardRankRewardBase : ITableData
    {
        public int ID;
        public List<int> GoalList = new List<int>();
        public bool IsBind;
        public string Label = "";
        /// <summary>
        /// RewardByJobList, RewardList and RewardNumList come from columns 4, 5 and 6 and are read
        /// separately. Load does not tie their lengths together.
        /// </summary>
        public List<int> RewardByJobList = new List<int>();
        public List<int> RewardList = new List<int>();
        public List<int> RewardNumList = new List<int>();

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            GoalList = DataProvider.ToIntList(cells, 1);
            IsBind = DataProvider.ToBool(cells, 2);
            Label = DataProvider.ToStr(cells, 3);
            RewardByJobList = DataProvider.ToIntList(cells, 4);
            RewardList = DataProvider.ToIntList(cells, 5);
            RewardNumList = DataProvider.ToIntList(cells, 6);
        }
    }
}
