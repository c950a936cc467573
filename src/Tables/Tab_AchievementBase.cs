/*
 * Holds one row of Tab_AchievementBase. Load fills it from a tab-separated line whose columns
 * follow the field order, and GetId returns ID as the row's key.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_AchievementBase (Resources/Tables/Tab_AchievementBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_AchievementBase : ITableData
    {
        public int ID;
        public int AchievementPoint;
        public List<int> BonusIDList = new List<int>();
        public int ClassID;
        public int GoalNum;
        public string Icon = "";
        public string Name = "";
        public bool ShowAtClient;
        public int StrDictID;
        public int SubClassID;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            // Missing trailing columns read as defaults rather than failing.
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            AchievementPoint = DataProvider.ToInt(cells, 1);
            // A cell like "101|102" gives the list 101, 102; an empty cell gives an empty list.
            BonusIDList = DataProvider.ToIntList(cells, 2);
            ClassID = DataProvider.ToInt(cells, 3);
            GoalNum = DataProvider.ToInt(cells, 4);
            // Text cells keep their spaces and lose only a trailing carriage return.
            Icon = DataProvider.ToStr(cells, 5);
            Name = DataProvider.ToStr(cells, 6);
            // Only "1" or "true" sets the flag.
            ShowAtClient = DataProvider.ToBool(cells, 7);
            StrDictID = DataProvider.ToInt(cells, 8);
            SubClassID = DataProvider.ToInt(cells, 9);
        }
    }
}
