using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_MarryActivityMissionReward (Resources/Tables/Tab_MarryActivityMissionReward.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_MarryActivityMissionReward : ITableData
    {
        public int Id;
        public int ActivityType;
        public int ScoreLimit;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            ActivityType = DataProvider.ToInt(cells, 1);
            ScoreLimit = DataProvider.ToInt(cells, 2);
        }
    }
}
