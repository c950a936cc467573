using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_SYHXianYuQmlh (Resources/Tables/Tab_SYHXianYuQmlh.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_SYHXianYuQmlh : ITableData
    {
        public int ID;
        public int ScoreLimit;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            ScoreLimit = DataProvider.ToInt(cells, 1);
        }
    }
}
