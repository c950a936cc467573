using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_SYHJuBaoFuDaiReward (Resources/Tables/Tab_SYHJuBaoFuDaiReward.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_SYHJuBaoFuDaiReward : ITableData
    {
        public int ID;
        public int RechargeTimes;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            RechargeTimes = DataProvider.ToInt(cells, 1);
        }
    }
}
