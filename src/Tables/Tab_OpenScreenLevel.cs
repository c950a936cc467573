using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_OpenScreenLevel (Resources/Tables/Tab_OpenScreenLevel.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_OpenScreenLevel : ITableData
    {
        public int ID;
        public int level;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            level = DataProvider.ToInt(cells, 1);
        }
    }
}
