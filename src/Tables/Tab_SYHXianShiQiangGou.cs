/*
 * Turns one tab-split line into an id and three integer lists; GetId returns that id as the row's
 * key.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_SYHXianShiQiangGou (Resources/Tables/Tab_SYHXianShiQiangGou.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_SYHXianShiQiangGou : ITableData
    {
        public int Id;
        public List<int> ItemIdList = new List<int>();
        public List<int> LimitNumList = new List<int>();
        public List<int> RMBList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // Each list is replaced by what ToIntList returns for its cell, so the empty list set
            // at declaration lasts only until Load runs.
            ItemIdList = DataProvider.ToIntList(cells, 1);
            LimitNumList = DataProvider.ToIntList(cells, 2);
            RMBList = DataProvider.ToIntList(cells, 3);
        }
    }
}
