/*
 * Holds one parsed row of a seven-column tab-separated table of integers: Load reads it from a
 * single line, and GetId returns the ID from column 0 as the row key.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_MondayLuckDrawItem (Resources/Tables/Tab_MondayLuckDrawItem.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_MondayLuckDrawItem : ITableData
    {
        public int ID;
        public int CountLimit;
        public int ItemCount;
        public int MDId;
        public int RewardType;
        public int ShowNewMDId;
        public int UnlockLevel;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            // Cell index i feeds the field assigned at that step, so inserting a column in the
            // file shifts every later field unless these indices move with it.
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            CountLimit = DataProvider.ToInt(cells, 1);
            ItemCount = DataProvider.ToInt(cells, 2);
            MDId = DataProvider.ToInt(cells, 3);
            RewardType = DataProvider.ToInt(cells, 4);
            ShowNewMDId = DataProvider.ToInt(cells, 5);
            UnlockLevel = DataProvider.ToInt(cells, 6);
        }
    }
}
