using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_EquipSlotAttr (Resources/Tables/Tab_EquipSlotAttr.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_EquipSlotAttr : ITableData
    {
        public int Id;
        public int Rate;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Rate = DataProvider.ToInt(cells, 1);
        }
    }
}
