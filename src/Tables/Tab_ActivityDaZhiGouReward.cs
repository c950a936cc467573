using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ActivityDaZhiGouReward (Resources/Tables/Tab_ActivityDaZhiGouReward.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ActivityDaZhiGouReward : ITableData
    {
        public int Id;
        public int MDIndex;
        public int ShowId;
        public int TriggerId;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            MDIndex = DataProvider.ToInt(cells, 1);
            ShowId = DataProvider.ToInt(cells, 2);
            TriggerId = DataProvider.ToInt(cells, 3);
        }
    }
}
