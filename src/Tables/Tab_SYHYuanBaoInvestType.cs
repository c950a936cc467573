using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_SYHYuanBaoInvestType (Resources/Tables/Tab_SYHYuanBaoInvestType.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_SYHYuanBaoInvestType : ITableData
    {
        public int ID;
        public int MoneyConsum;
        public int RMBID;
        public int Type;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            MoneyConsum = DataProvider.ToInt(cells, 1);
            RMBID = DataProvider.ToInt(cells, 2);
            Type = DataProvider.ToInt(cells, 3);
        }
    }
}
