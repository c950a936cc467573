using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_CardJiBanActivateReward (Resources/Tables/Tab_CardJiBanActivateReward.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_CardJiBanActivateReward : ITableData
    {
        public int Id;
        public int ActivateLimitNum;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            ActivateLimitNum = DataProvider.ToInt(cells, 1);
        }
    }
}
