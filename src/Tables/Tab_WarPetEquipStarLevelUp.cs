/*
 * Fills one Tab_WarPetEquipStarLevelUp row from a tab-separated line: the Id in column 0, which
 * GetId returns, then four int lists in columns 1 to 4.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_WarPetEquipStarLevelUp (Resources/Tables/Tab_WarPetEquipStarLevelUp.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_WarPetEquipStarLevelUp : ITableData
    {
        public int Id;
        public List<int> AttrIdList = new List<int>();
        public List<int> AttrValList = new List<int>();
        public List<int> CostItemIdList = new List<int>();
        public List<int> CostItemNumList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // All four lists are parsed separately, and Load does not check that ids pair with
            // values, or item ids with counts, in length.
            AttrIdList = DataProvider.ToIntList(cells, 1);
            AttrValList = DataProvider.ToIntList(cells, 2);
            CostItemIdList = DataProvider.ToIntList(cells, 3);
            CostItemNumList = DataProvider.ToIntList(cells, 4);
        }
    }
}
