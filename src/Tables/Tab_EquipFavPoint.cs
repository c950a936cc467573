using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_EquipFavPoint (Resources/Tables/Tab_EquipFavPoint.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_EquipFavPoint : ITableData
    {
        public int Id;
        public bool Lock;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Lock = DataProvider.ToBool(cells, 1);
        }
    }
}
