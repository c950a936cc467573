using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_SYHFestivalMonster (Resources/Tables/Tab_SYHFestivalMonster.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_SYHFestivalMonster : ITableData
    {
        public int Id;
        public int ActivityTime;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            ActivityTime = DataProvider.ToInt(cells, 1);
        }
    }
}
