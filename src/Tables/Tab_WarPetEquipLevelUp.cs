/*
 * Reads one tab-separated Tab_WarPetEquipLevelUp line: the Id from column 0 for GetId, two
 * attribute lists from columns 1 and 2, and CostExp and LevelUpExp from columns 3 and 4.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_WarPetEquipLevelUp (Resources/Tables/Tab_WarPetEquipLevelUp.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_WarPetEquipLevelUp : ITableData
    {
        public int Id;
        public List<int> AttrIdList = new List<int>();
        public List<int> AttrValList = new List<int>();
        public int CostExp;
        public int LevelUpExp;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // The id and value lists are parsed independently, so a row with unequal list lengths
            // still loads here.
            AttrIdList = DataProvider.ToIntList(cells, 1);
            AttrValList = DataProvider.ToIntList(cells, 2);
            CostExp = DataProvider.ToInt(cells, 3);
            LevelUpExp = DataProvider.ToInt(cells, 4);
        }
    }
}
