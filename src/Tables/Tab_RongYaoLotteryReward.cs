using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_RongYaoLotteryReward (Resources/Tables/Tab_RongYaoLotteryReward.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_RongYaoLotteryReward : ITableData
    {
        public int Id;
        public int Index;
        public int PointLimit;
        public int RewardIndex;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Index = DataProvider.ToInt(cells, 1);
            PointLimit = DataProvider.ToInt(cells, 2);
            RewardIndex = DataProvider.ToInt(cells, 3);
        }
    }
}
