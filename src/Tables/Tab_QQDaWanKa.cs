using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_QQDaWanKa (Resources/Tables/Tab_QQDaWanKa.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_QQDaWanKa : ITableData
    {
        public int Id;
        public int Level;
        public int Score;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Level = DataProvider.ToInt(cells, 1);
            Score = DataProvider.ToInt(cells, 2);
        }
    }
}
