using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_EquipSlotResonance (Resources/Tables/Tab_EquipSlotResonance.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_EquipSlotResonance : ITableData
    {
        public int ID;
        public List<int> AttrIDList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public int MinLevel;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            AttrIDList = DataProvider.ToIntList(cells, 1);
            AttrValueList = DataProvider.ToIntList(cells, 2);
            MinLevel = DataProvider.ToInt(cells, 3);
        }
    }
}
