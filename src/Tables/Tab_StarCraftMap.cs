/*
 * Represents one map row of 13 columns. Load splits a tab-separated line and reads Icon and Name
 * as text, three reward lists and three count lists as integer lists, and the rest as integers,
 * all by fixed index from 0 to 12. GetId returns ID.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_StarCraftMap (Resources/Tables/Tab_StarCraftMap.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_StarCraftMap : ITableData
    {
        public int ID;
        public int GateCostNum;
        public string Icon = "";
        public string Name = "";
        /// <summary>
        /// Columns follow the alphabetical order of the field names, so a reward list and its count
        /// list are not adjacent. For example, the occupy rewards come from cell 4, but
        /// RewardCountList comes from cell 8.
        /// </summary>
        public List<int> OccupyRewardList = new List<int>();
        public List<int> OtherOccupyRewardList = new List<int>();
        public List<int> OtherRewardCountList = new List<int>();
        public int Quality;
        public List<int> RewardCountList = new List<int>();
        public int Score;
        public List<int> SecondOccupyRewardList = new List<int>();
        public List<int> SecondRewardCountList = new List<int>();
        public int Type;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            GateCostNum = DataProvider.ToInt(cells, 1);
            Icon = DataProvider.ToStr(cells, 2);
            Name = DataProvider.ToStr(cells, 3);
            OccupyRewardList = DataProvider.ToIntList(cells, 4);
            OtherOccupyRewardList = DataProvider.ToIntList(cells, 5);
            OtherRewardCountList = DataProvider.ToIntList(cells, 6);
            Quality = DataProvider.ToInt(cells, 7);
            RewardCountList = DataProvider.ToIntList(cells, 8);
            Score = DataProvider.ToInt(cells, 9);
            SecondOccupyRewardList = DataProvider.ToIntList(cells, 10);
            SecondRewardCountList = DataProvider.ToIntList(cells, 11);
            Type = DataProvider.ToInt(cells, 12);
        }
    }
}
