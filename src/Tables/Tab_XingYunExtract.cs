using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_XingYunExtract (Resources/Tables/Tab_XingYunExtract.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_XingYunExtract : ITableData
    {
        public int Id;
        public int CostMoneyCount;
        public int ExtraCostTimes;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            CostMoneyCount = DataProvider.ToInt(cells, 1);
            ExtraCostTimes = DataProvider.ToInt(cells, 2);
        }
    }
}
