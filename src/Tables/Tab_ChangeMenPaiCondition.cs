using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ChangeMenPaiCondition (Resources/Tables/Tab_ChangeMenPaiCondition.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ChangeMenPaiCondition : ITableData
    {
        public int ID;
        public int Param;
        public int Type;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            Param = DataProvider.ToInt(cells, 1);
            Type = DataProvider.ToInt(cells, 2);
        }
    }
}
