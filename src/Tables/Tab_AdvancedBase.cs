using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_AdvancedBase (Resources/Tables/Tab_AdvancedBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_AdvancedBase : ITableData
    {
        public int ID;
        public int Job;
        public string Name = "";

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            Job = DataProvider.ToInt(cells, 1);
            Name = DataProvider.ToStr(cells, 2);
        }
    }
}
