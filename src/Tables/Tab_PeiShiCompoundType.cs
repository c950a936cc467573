using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_PeiShiCompoundType (Resources/Tables/Tab_PeiShiCompoundType.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_PeiShiCompoundType : ITableData
    {
        public int Id;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
        }
    }
}
