using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_EquipSource (Resources/Tables/Tab_EquipSource.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_EquipSource : ITableData
    {
        public int Id;
        public int High;
        public int Low;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            High = DataProvider.ToInt(cells, 1);
            Low = DataProvider.ToInt(cells, 2);
        }
    }
}
