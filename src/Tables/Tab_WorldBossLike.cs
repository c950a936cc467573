using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_WorldBossLike (Resources/Tables/Tab_WorldBossLike.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_WorldBossLike : ITableData
    {
        public int Id;
        public int CountDownSeconds;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            CountDownSeconds = DataProvider.ToInt(cells, 1);
        }
    }
}
