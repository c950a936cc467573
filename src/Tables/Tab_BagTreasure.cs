/*
 * Parses one row of eight columns from a tab-separated line: integers for the id, bag type and
 * limits, and three integer lists read by DataProvider.ToIntList. GetId returns ID.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_BagTreasure (Resources/Tables/Tab_BagTreasure.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_BagTreasure : ITableData
    {
        public int ID;
        public int BagType;
        /// <summary>
        /// ItemList and ItemNumList sit in adjacent columns, 2 and 3, but Load reads them
        /// independently, so their lengths depend only on the text.
        /// </summary>
        public List<int> ItemList = new List<int>();
        public List<int> ItemNumList = new List<int>();
        public int LevelLimit;
        public int LimitType;
        public List<int> ParamList = new List<int>();
        public int VipLimit;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            BagType = DataProvider.ToInt(cells, 1);
            ItemList = DataProvider.ToIntList(cells, 2);
            ItemNumList = DataProvider.ToIntList(cells, 3);
            LevelLimit = DataProvider.ToInt(cells, 4);
            LimitType = DataProvider.ToInt(cells, 5);
            ParamList = DataProvider.ToIntList(cells, 6);
            VipLimit = DataProvider.ToInt(cells, 7);
        }
    }
}
