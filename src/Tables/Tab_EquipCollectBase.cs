/*
 * Turns a tab-split line into five ints and a trailing int list, read from cells 0 to 5 in order;
 * GetId returns Id.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_EquipCollectBase (Resources/Tables/Tab_EquipCollectBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_EquipCollectBase : ITableData
    {
        public int Id;
        public int EquipPos;
        public int JieLevel;
        public int Quality;
        public int Star;
        public List<int> UnLockEquipIDList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            EquipPos = DataProvider.ToInt(cells, 1);
            JieLevel = DataProvider.ToInt(cells, 2);
            Quality = DataProvider.ToInt(cells, 3);
            Star = DataProvider.ToInt(cells, 4);
            // The list is the last cell Load reads, so any extra cells after index 5 on the line
            // are ignored.
            UnLockEquipIDList = DataProvider.ToIntList(cells, 5);
        }
    }
}
