/*
 * Represents one skill level row: Load splits a tab-separated line and reads seven integer cells,
 * 0 to 6, in field declaration order. GetId returns Id.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_SkillLevel (Resources/Tables/Tab_SkillLevel.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_SkillLevel : ITableData
    {
        public int Id;
        public int GoldType;
        public int ItemID;
        public int LevelLimit;
        /// <summary>
        /// NextLevel is stored as a plain integer from cell 4; nothing in this class checks that it
        /// refers to another row.
        /// </summary>
        public int NextLevel;
        public int PayGold;
        public int PayItem;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            GoldType = DataProvider.ToInt(cells, 1);
            ItemID = DataProvider.ToInt(cells, 2);
            LevelLimit = DataProvider.ToInt(cells, 3);
            NextLevel = DataProvider.ToInt(cells, 4);
            PayGold = DataProvider.ToInt(cells, 5);
            PayItem = DataProvider.ToInt(cells, 6);
        }
    }
}
