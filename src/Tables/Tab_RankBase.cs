using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_RankBase (Resources/Tables/Tab_RankBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_RankBase : ITableData
    {
        public int Id;
        public int ShowNum;
        public int ShowType;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            ShowNum = DataProvider.ToInt(cells, 1);
            ShowType = DataProvider.ToInt(cells, 2);
        }
    }
}
