/*
 * Represents one level row: Load splits a tab-separated line and reads Id, Attack, two attribute
 * lists and CombatPower from cells 0 to 4. GetId returns Id.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_StarSoulUnitLevel (Resources/Tables/Tab_StarSoulUnitLevel.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_StarSoulUnitLevel : ITableData
    {
        public int Id;
        public int Attack;
        public List<int> AttrIdList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public int CombatPower;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Attack = DataProvider.ToInt(cells, 1);
            AttrIdList = DataProvider.ToIntList(cells, 2);
            AttrValueList = DataProvider.ToIntList(cells, 3);
            // CombatPower is read from its own column, cell 4, and is not computed from Attack or
            // the attribute lists.
            CombatPower = DataProvider.ToInt(cells, 4);
        }
    }
}
