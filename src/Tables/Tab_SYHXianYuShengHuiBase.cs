using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_SYHXianYuShengHuiBase (Resources/Tables/Tab_SYHXianYuShengHuiBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_SYHXianYuShengHuiBase : ITableData
    {
        public int Id;
        public int DicId;
        public int EndId;
        public int StartId;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            DicId = DataProvider.ToInt(cells, 1);
            EndId = DataProvider.ToInt(cells, 2);
            StartId = DataProvider.ToInt(cells, 3);
        }
    }
}
