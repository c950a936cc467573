using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_GetPathInfo (Resources/Tables/Tab_GetPathInfo.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_GetPathInfo : ITableData
    {
        public int Id;
        public List<int> GetPathInfoIDList = new List<int>();
        public int NoPathID;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            GetPathInfoIDList = DataProvider.ToIntList(cells, 1);
            NoPathID = DataProvider.ToInt(cells, 2);
        }
    }
}
