using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table ChamberOfCommerceDataTable (Resources/Tables/ChamberOfCommerceDataTable.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class ChamberOfCommerceDataTable : ITableData
    {
        public int Id;
        public string VipName = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            VipName = DataProvider.ToStr(cells, 1);
        }
    }
}
