using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_AllActivity (Resources/Tables/Tab_AllActivity.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_AllActivity : ITableData
    {
        public int Id;
        public string Name = "";
        public int UIID;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Name = DataProvider.ToStr(cells, 1);
            UIID = DataProvider.ToInt(cells, 2);
        }
    }
}
