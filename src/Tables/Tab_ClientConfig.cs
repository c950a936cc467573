using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ClientConfig (Resources/Tables/Tab_ClientConfig.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ClientConfig : ITableData
    {
        public static DataInstance<Tab_ClientConfig> Instance
        {
            get { return DataInstance<Tab_ClientConfig>.Instance; }
        }

        public int Id;
        public int Param;
        public string StringParam = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Param = DataProvider.ToInt(cells, 1);
            StringParam = DataProvider.ToStr(cells, 2);
        }
    }
}
