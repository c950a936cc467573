using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_MissionLimit (Resources/Tables/Tab_MissionLimit.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_MissionLimit : ITableData
    {
        public int Id;
        public bool IsLoop;
        public int LowLevel;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            IsLoop = DataProvider.ToBool(cells, 1);
            LowLevel = DataProvider.ToInt(cells, 2);
        }
    }
}
