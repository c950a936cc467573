/*
 * Holds one parsed row of four columns. Load splits a tab-separated line and fills an integer id
 * and three integer lists through DataProvider. GetId then hands the id back to code that works
 * with rows through ITableData.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ActWanGuPropLevelReward (Resources/Tables/Tab_ActWanGuPropLevelReward.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ActWanGuPropLevelReward : ITableData
    {
        public int Id;
        public List<int> RewardIdList = new List<int>();
        public List<int> RewardNumList = new List<int>();
        public List<int> RewardTypeList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            // Split keeps empty entries, so "4\t\t1\t2" gives the four cells "4", "", "1" and "2".
            // Column 2 therefore stays at index 2 even when column 1 is blank.
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            RewardIdList = DataProvider.ToIntList(cells, 1);
            RewardNumList = DataProvider.ToIntList(cells, 2);
            RewardTypeList = DataProvider.ToIntList(cells, 3);
        }
    }
}
