using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_MissionFailedCondition (Resources/Tables/Tab_MissionFailedCondition.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_MissionFailedCondition : ITableData
    {
        public int Id;
        public List<int> ParamList = new List<int>();
        public int Type;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            ParamList = DataProvider.ToIntList(cells, 1);
            Type = DataProvider.ToInt(cells, 2);
        }
    }
}
