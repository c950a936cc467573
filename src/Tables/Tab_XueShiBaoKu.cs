using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_XueShiBaoKu (Resources/Tables/Tab_XueShiBaoKu.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_XueShiBaoKu : ITableData
    {
        public int Id;
        public int LvlLimit;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            LvlLimit = DataProvider.ToInt(cells, 1);
        }
    }
}
