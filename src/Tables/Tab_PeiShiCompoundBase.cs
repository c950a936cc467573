using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_PeiShiCompoundBase (Resources/Tables/Tab_PeiShiCompoundBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_PeiShiCompoundBase : ITableData
    {
        public int ID;
        public string Icon = "";
        public int LimitValue;
        public int Sort;
        public int Type;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            Icon = DataProvider.ToStr(cells, 1);
            LimitValue = DataProvider.ToInt(cells, 2);
            Sort = DataProvider.ToInt(cells, 3);
            Type = DataProvider.ToInt(cells, 4);
        }
    }
}
