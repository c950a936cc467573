/*
 * Reads one tab-split line into four integers and one integer list, keyed by the Id that GetId
 * returns.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ShengLingBase (Resources/Tables/Tab_ShengLingBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ShengLingBase : ITableData
    {
        public int Id;
        public int ItemCount;
        public int ItemId;
        public List<int> SpecialLevelList = new List<int>();
        public int UnlockLevel;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            // Cell indexes 0 to 4 follow the field order, so a column inserted in the file shifts
            // every later index and each read after it must move too.
            Id = DataProvider.ToInt(cells, 0);
            ItemCount = DataProvider.ToInt(cells, 1);
            ItemId = DataProvider.ToInt(cells, 2);
            SpecialLevelList = DataProvider.ToIntList(cells, 3);
            UnlockLevel = DataProvider.ToInt(cells, 4);
        }
    }
}
