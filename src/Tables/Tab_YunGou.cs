/*
 * Holds one row of Tab_YunGou, filled by Load from a tab-split line with DataProvider converting
 * each cell by index, and offers the shared DataInstance<Tab_YunGou> through a static Instance
 * property for lookups.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_YunGou (Resources/Tables/Tab_YunGou.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_YunGou : ITableData
    {
        public static DataInstance<Tab_YunGou> Instance
        {
            get { return DataInstance<Tab_YunGou>.Instance; }
        }

        public int Id;
        /// <summary>
        /// The three prices are kept as strings, read with ToStr, while the reward columns are int
        /// lists.
        /// </summary>
        public string FirstPrice = "";
        public List<int> FirstRewardByJobList = new List<int>();
        public string Price = "";
        public List<int> RewardByJobList = new List<int>();
        public List<int> RewardList = new List<int>();
        public List<int> RewardNumList = new List<int>();
        public string SecPrice = "";
        public List<int> SecRewardByJobList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            FirstPrice = DataProvider.ToStr(cells, 1);
            FirstRewardByJobList = DataProvider.ToIntList(cells, 2);
            Price = DataProvider.ToStr(cells, 3);
            RewardByJobList = DataProvider.ToIntList(cells, 4);
            // RewardList and RewardNumList come from separate cells and are not checked for equal
            // length here.
            RewardList = DataProvider.ToIntList(cells, 5);
            RewardNumList = DataProvider.ToIntList(cells, 6);
            SecPrice = DataProvider.ToStr(cells, 7);
            SecRewardByJobList = DataProvider.ToIntList(cells, 8);
        }
    }
}
