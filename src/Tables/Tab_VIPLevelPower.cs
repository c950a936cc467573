using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_VIPLevelPower (Resources/Tables/Tab_VIPLevelPower.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_VIPLevelPower : ITableData
    {
        public int ID;
        public int Exp;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            Exp = DataProvider.ToInt(cells, 1);
        }
    }
}
