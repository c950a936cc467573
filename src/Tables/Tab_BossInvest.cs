using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_BossInvest (Resources/Tables/Tab_BossInvest.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_BossInvest : ITableData
    {
        public int ID;
        public int AchievementBaseId;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            AchievementBaseId = DataProvider.ToInt(cells, 1);
        }
    }
}
