/*
 * Fills a row keyed by ID (upper case) with three int lists, a Name string and an int from cells 0
 * to 6; GetId returns ID.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_EquipCollectSuitInfo (Resources/Tables/Tab_EquipCollectSuitInfo.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_EquipCollectSuitInfo : ITableData
    {
        public int ID;
        public List<int> CollectBaseIDList = new List<int>();
        public List<int> CollectSuitIDList = new List<int>();
        public string Name = "";
        public int NamePrefix;
        public List<int> UnLockNumList = new List<int>();

        /// <summary>
        /// The key field here is spelled ID, not Id, so code that locates rows generically has to
        /// go through GetId rather than a field name.
        /// </summary>
        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            CollectBaseIDList = DataProvider.ToIntList(cells, 1);
            CollectSuitIDList = DataProvider.ToIntList(cells, 2);
            Name = DataProvider.ToStr(cells, 3);
            NamePrefix = DataProvider.ToInt(cells, 4);
            UnLockNumList = DataProvider.ToIntList(cells, 5);
        }
    }
}
