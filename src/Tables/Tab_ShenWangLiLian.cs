/*
 * Represents one Tab_ShenWangLiLian row. Load splits the tab-separated line and reads six int
 * columns and the ItemIdList int list by fixed index, and GetId returns column 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ShenWangLiLian (Resources/Tables/Tab_ShenWangLiLian.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ShenWangLiLian : ITableData
    {
        public int ID;
        public int DicStrId;
        public int GoalNum;
        public int GoalType;
        public List<int> ItemIdList = new List<int>();
        public int RewaredId;
        public int RewaredNum;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            DicStrId = DataProvider.ToInt(cells, 1);
            GoalNum = DataProvider.ToInt(cells, 2);
            GoalType = DataProvider.ToInt(cells, 3);
            // Column 4 is the only list column, and its index must stay at 4 for RewaredId and
            // RewaredNum in columns 5 and 6 to line up.
            ItemIdList = DataProvider.ToIntList(cells, 4);
            RewaredId = DataProvider.ToInt(cells, 5);
            RewaredNum = DataProvider.ToInt(cells, 6);
        }
    }
}
