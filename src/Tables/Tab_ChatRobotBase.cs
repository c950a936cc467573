using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ChatRobotBase (Resources/Tables/Tab_ChatRobotBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ChatRobotBase : ITableData
    {
        public int Id;
        public int LimitLevel;
        public int LimitMissionID;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            LimitLevel = DataProvider.ToInt(cells, 1);
            LimitMissionID = DataProvider.ToInt(cells, 2);
        }
    }
}
