using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_RechargeAndConsumeBase (Resources/Tables/Tab_RechargeAndConsumeBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_RechargeAndConsumeBase : ITableData
    {
        public int Id;
        public int RewardMD;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            RewardMD = DataProvider.ToInt(cells, 1);
        }
    }
}
