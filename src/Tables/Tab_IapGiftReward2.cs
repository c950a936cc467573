/*
 * Turns one tab-separated line into a Tab_IapGiftReward2 row. Load reads two int lists and two
 * ints by fixed cell index, and GetId returns the value from cell 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_IapGiftReward2 (Resources/Tables/Tab_IapGiftReward2.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_IapGiftReward2 : ITableData
    {
        public int Id;
        public List<int> ItemCountList = new List<int>();
        public List<int> ItemIdList = new List<int>();
        public int LimitValue;
        public int RefreshType;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // Counts in cell 1 and item ids in cell 2 are separate lists, and Load does not match
            // their lengths.
            ItemCountList = DataProvider.ToIntList(cells, 1);
            ItemIdList = DataProvider.ToIntList(cells, 2);
            LimitValue = DataProvider.ToInt(cells, 3);
            // Cell 4 is the highest index read, so any further cells on the line are ignored.
            RefreshType = DataProvider.ToInt(cells, 4);
        }
    }
}
