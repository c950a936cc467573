using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_JiLingAttrPercentLevelUp (Resources/Tables/Tab_JiLingAttrPercentLevelUp.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_JiLingAttrPercentLevelUp : ITableData
    {
        public int Id;
        public int AddAttrPercent;
        public int CostItemId;
        public int CostItemNum;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AddAttrPercent = DataProvider.ToInt(cells, 1);
            CostItemId = DataProvider.ToInt(cells, 2);
            CostItemNum = DataProvider.ToInt(cells, 3);
        }
    }
}
