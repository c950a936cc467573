using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_VIPLimit (Resources/Tables/Tab_VIPLimit.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_VIPLimit : ITableData
    {
        public static DataInstance<Tab_VIPLimit> Instance
        {
            get { return DataInstance<Tab_VIPLimit>.Instance; }
        }

        public int Id;
        public List<int> VIPList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            VIPList = DataProvider.ToIntList(cells, 1);
        }
    }
}
