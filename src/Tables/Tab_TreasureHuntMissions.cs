/*
 * Fills one Tab_TreasureHuntMissions row from a tab-separated line, taking its seven fields from
 * columns 0 to 6, with the Id returned by GetId.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_TreasureHuntMissions (Resources/Tables/Tab_TreasureHuntMissions.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_TreasureHuntMissions : ITableData
    {
        public int Id;
        public int LogicType;
        public string Name = "";
        public int RewardCount;
        public int RewardItem;
        public int StrId;
        public int UIInfoId;

        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Load assigns every field, so calling it again on the same object fully replaces the
        /// previous row.
        /// </summary>
        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            LogicType = DataProvider.ToInt(cells, 1);
            // Name is the only text column, and the other six go through DataProvider.ToInt.
            Name = DataProvider.ToStr(cells, 2);
            RewardCount = DataProvider.ToInt(cells, 3);
            RewardItem = DataProvider.ToInt(cells, 4);
            StrId = DataProvider.ToInt(cells, 5);
            UIInfoId = DataProvider.ToInt(cells, 6);
        }
    }
}
