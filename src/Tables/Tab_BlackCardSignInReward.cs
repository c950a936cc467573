/*
 * Parses one row of five columns from a tab-separated line: an id, two integer lists and two
 * integers. GetId exposes Id.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_BlackCardSignInReward (Resources/Tables/Tab_BlackCardSignInReward.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_BlackCardSignInReward : ITableData
    {
        public int Id;
        public List<int> ItemIDList = new List<int>();
        public List<int> ItemNumList = new List<int>();
        /// <summary>
        /// TotalItemID and TotalItemNum are single integers in columns 3 and 4. They are read
        /// separately from the two lists before them.
        /// </summary>
        public int TotalItemID;
        public int TotalItemNum;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            ItemIDList = DataProvider.ToIntList(cells, 1);
            ItemNumList = DataProvider.ToIntList(cells, 2);
            TotalItemID = DataProvider.ToInt(cells, 3);
            TotalItemNum = DataProvider.ToInt(cells, 4);
        }
    }
}
