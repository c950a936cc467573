using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_Treasure (Resources/Tables/Tab_Treasure.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_Treasure : ITableData
    {
        public int Id;
        public int Score;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Score = DataProvider.ToInt(cells, 1);
        }
    }
}
