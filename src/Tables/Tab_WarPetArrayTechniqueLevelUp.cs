/*
 * Fills one Tab_WarPetArrayTechniqueLevelUp row from a tab-separated line: Id comes from column 0
 * and is returned by GetId, then AttrValList and three integers come from columns 1 to 4.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_WarPetArrayTechniqueLevelUp (Resources/Tables/Tab_WarPetArrayTechniqueLevelUp.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_WarPetArrayTechniqueLevelUp : ITableData
    {
        public int Id;
        public List<int> AttrValList = new List<int>();
        public int PetExp;
        public int UnLockItem;
        public int UnLockItemNum;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // AttrValList is the only list column, and it replaces the empty list from the field
            // initializer.
            AttrValList = DataProvider.ToIntList(cells, 1);
            PetExp = DataProvider.ToInt(cells, 2);
            UnLockItem = DataProvider.ToInt(cells, 3);
            UnLockItemNum = DataProvider.ToInt(cells, 4);
        }
    }
}
