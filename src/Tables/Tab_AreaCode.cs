using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_AreaCode (Resources/Tables/Tab_AreaCode.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_AreaCode : ITableData
    {
        public int Id;
        public int FrontNumber;
        public string Name = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            FrontNumber = DataProvider.ToInt(cells, 1);
            Name = DataProvider.ToStr(cells, 2);
        }
    }
}
