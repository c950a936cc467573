using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_XingYuPingFen (Resources/Tables/Tab_XingYuPingFen.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_XingYuPingFen : ITableData
    {
        public int Id;
        public List<int> RandomItemIdList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            RandomItemIdList = DataProvider.ToIntList(cells, 1);
        }
    }
}
