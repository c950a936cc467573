/*
 * Turns one tab-separated line of twelve columns into a row keyed by Id. Besides integers, it
 * holds a flag, two strings and four integer lists, each read by fixed index.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_CopySceneTower (Resources/Tables/Tab_CopySceneTower.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_CopySceneTower : ITableData
    {
        public int Id;
        public int ConditionType;
        public bool IsUnlockRune;
        public int LevelLimit;
        public List<int> MonsterIDList = new List<int>();
        public string Name = "";
        public int RecommendPower;
        public List<int> RewardItemCountList = new List<int>();
        public List<int> RewardItemIDList = new List<int>();
        public List<int> RewardJobIDList = new List<int>();
        public string TowerName = "";
        public int YuanShenLevelLimit;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            ConditionType = DataProvider.ToInt(cells, 1);
            IsUnlockRune = DataProvider.ToBool(cells, 2);
            LevelLimit = DataProvider.ToInt(cells, 3);
            MonsterIDList = DataProvider.ToIntList(cells, 4);
            Name = DataProvider.ToStr(cells, 5);
            RecommendPower = DataProvider.ToInt(cells, 6);
            // RewardItemCountList, RewardItemIDList and RewardJobIDList take cells 7, 8 and 9 and
            // are each parsed alone. Whether their entries line up by index depends only on the
            // data.
            RewardItemCountList = DataProvider.ToIntList(cells, 7);
            RewardItemIDList = DataProvider.ToIntList(cells, 8);
            RewardJobIDList = DataProvider.ToIntList(cells, 9);
            // TowerName is a second string column, separate from Name in cell 5.
            TowerName = DataProvider.ToStr(cells, 10);
            YuanShenLevelLimit = DataProvider.ToInt(cells, 11);
        }
    }
}
