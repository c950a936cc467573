using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_MissionFailedBase (Resources/Tables/Tab_MissionFailedBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_MissionFailedBase : ITableData
    {
        public int Id;
        public List<int> FailedIDList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            FailedIDList = DataProvider.ToIntList(cells, 1);
        }
    }
}
