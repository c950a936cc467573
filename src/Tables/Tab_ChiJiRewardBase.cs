using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ChiJiRewardBase (Resources/Tables/Tab_ChiJiRewardBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ChiJiRewardBase : ITableData
    {
        public int Id;
        public int Judge;
        public int MaxRank;
        public int MinRank;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Judge = DataProvider.ToInt(cells, 1);
            MaxRank = DataProvider.ToInt(cells, 2);
            MinRank = DataProvider.ToInt(cells, 3);
        }
    }
}
