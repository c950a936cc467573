using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_RankBonus (Resources/Tables/Tab_RankBonus.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_RankBonus : ITableData
    {
        public int Id;
        public List<int> RankList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            RankList = DataProvider.ToIntList(cells, 1);
        }
    }
}
