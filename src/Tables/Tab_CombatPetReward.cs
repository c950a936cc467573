/*
 * Turns one tab-separated line into a row of six columns keyed by Id, two of which are integer
 * lists.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_CombatPetReward (Resources/Tables/Tab_CombatPetReward.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_CombatPetReward : ITableData
    {
        public int Id;
        public List<int> BonusIndexList = new List<int>();
        public int DicId;
        public int FakeObjectId;
        public int PassReward;
        public List<int> StarLimitList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // BonusIndexList and StarLimitList sit apart in cells 1 and 5 and are each read on
            // their own. Load does not relate one to the other.
            BonusIndexList = DataProvider.ToIntList(cells, 1);
            DicId = DataProvider.ToInt(cells, 2);
            FakeObjectId = DataProvider.ToInt(cells, 3);
            PassReward = DataProvider.ToInt(cells, 4);
            StarLimitList = DataProvider.ToIntList(cells, 5);
        }
    }
}
