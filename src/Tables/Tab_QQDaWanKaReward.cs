/*
 * Holds one parsed row of a five-column tab-separated table: two integers, a text cell and two
 * integer lists, read by position in Load and keyed by the Id.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_QQDaWanKaReward (Resources/Tables/Tab_QQDaWanKaReward.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_QQDaWanKaReward : ITableData
    {
        public int Id;
        public int Level;
        public string Name = "";
        public List<int> RewardCountList = new List<int>();
        public List<int> RewardIDList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Level = DataProvider.ToInt(cells, 1);
            Name = DataProvider.ToStr(cells, 2);
            // RewardCountList comes from cell 3, before RewardIDList in cell 4, following ordinal
            // name order; the two lists are parsed separately.
            RewardCountList = DataProvider.ToIntList(cells, 3);
            RewardIDList = DataProvider.ToIntList(cells, 4);
        }
    }
}
