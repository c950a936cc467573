using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_Vehicle (Resources/Tables/Tab_Vehicle.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_Vehicle : ITableData
    {
        public int Id;
        public int ExistTime;
        public int RoleBaseId;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            ExistTime = DataProvider.ToInt(cells, 1);
            RoleBaseId = DataProvider.ToInt(cells, 2);
        }
    }
}
