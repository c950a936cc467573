using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_GodWordCharm (Resources/Tables/Tab_GodWordCharm.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_GodWordCharm : ITableData
    {
        public int Id;
        public int CraftReq;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            CraftReq = DataProvider.ToInt(cells, 1);
        }
    }
}
