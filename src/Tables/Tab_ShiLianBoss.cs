using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ShiLianBoss (Resources/Tables/Tab_ShiLianBoss.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ShiLianBoss : ITableData
    {
        public int ID;
        public int LevelLimit;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            LevelLimit = DataProvider.ToInt(cells, 1);
        }
    }
}
