/*
 * Parses one row of seven columns from a tab-separated line: an id, two integer lists, then four
 * integers. GetId returns ID.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ArenaReward (Resources/Tables/Tab_ArenaReward.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ArenaReward : ITableData
    {
        public int ID;
        public List<int> ItemCountList = new List<int>();
        public List<int> ItemIdList = new List<int>();
        /// <summary>
        /// RankMax is column 3 and RankMin is column 4, so the max bound comes first in the line.
        /// Load stores both without checking their order.
        /// </summary>
        public int RankMax;
        public int RankMin;
        public int RewardType;
        public int infor;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            ItemCountList = DataProvider.ToIntList(cells, 1);
            ItemIdList = DataProvider.ToIntList(cells, 2);
            RankMax = DataProvider.ToInt(cells, 3);
            RankMin = DataProvider.ToInt(cells, 4);
            RewardType = DataProvider.ToInt(cells, 5);
            infor = DataProvider.ToInt(cells, 6);
        }
    }
}
