using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_MiniMap (Resources/Tables/Tab_MiniMap.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_MiniMap : ITableData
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
