/*
 * Parses one tab-separated line into a reward row. Load assigns cells 0 to 4 by fixed position
 * through DataProvider, and GetId returns the cell-0 integer.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_GreetingCardReward (Resources/Tables/Tab_GreetingCardReward.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_GreetingCardReward : ITableData
    {
        public int Id;
        public List<int> ItemCountList = new List<int>();
        public List<int> ItemList = new List<int>();
        public int SpecialCount;
        public int SpecialItem;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // Counts come from cell 1 and item ids from cell 2 as separate lists, and Load never
            // compares their lengths.
            ItemCountList = DataProvider.ToIntList(cells, 1);
            ItemList = DataProvider.ToIntList(cells, 2);
            SpecialCount = DataProvider.ToInt(cells, 3);
            SpecialItem = DataProvider.ToInt(cells, 4);
        }
    }
}
