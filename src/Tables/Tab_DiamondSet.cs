/*
 * Assigns three int lists and four ints from their fixed cell positions, and GetId returns Id.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_DiamondSet (Resources/Tables/Tab_DiamondSet.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_DiamondSet : ITableData
    {
        public int Id;
        public List<int> ShenZhuangUnLockLevelList = new List<int>();
        public int SlotNum;
        public List<int> SlotTypeList = new List<int>();
        public int UnlockGodVIP7Level;
        public int UnlockGodVIPLevel;
        public List<int> UnlockGodWordLevelList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // The three list columns sit at cells 1, 3 and 6, between scalar columns, so adding a
            // column means renumbering every later index in Load.
            ShenZhuangUnLockLevelList = DataProvider.ToIntList(cells, 1);
            SlotNum = DataProvider.ToInt(cells, 2);
            SlotTypeList = DataProvider.ToIntList(cells, 3);
            UnlockGodVIP7Level = DataProvider.ToInt(cells, 4);
            UnlockGodVIPLevel = DataProvider.ToInt(cells, 5);
            UnlockGodWordLevelList = DataProvider.ToIntList(cells, 6);
        }
    }
}
