using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_DailyRecharge (Resources/Tables/Tab_DailyRecharge.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_DailyRecharge : ITableData
    {
        public int ID;
        public int ScoreLimit;
        public int Type;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            ScoreLimit = DataProvider.ToInt(cells, 1);
            Type = DataProvider.ToInt(cells, 2);
        }
    }
}
