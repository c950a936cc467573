using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_FuLiDaTing (Resources/Tables/Tab_FuLiDaTing.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_FuLiDaTing : ITableData
    {
        public int Id;
        public int ActivityId;
        public int MFId;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            ActivityId = DataProvider.ToInt(cells, 1);
            MFId = DataProvider.ToInt(cells, 2);
        }
    }
}
