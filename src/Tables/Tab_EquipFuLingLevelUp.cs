/*
 * Copies cells 0 to 6 of a tab-split line into seven int fields in declaration order, and GetId
 * returns Id.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_EquipFuLingLevelUp (Resources/Tables/Tab_EquipFuLingLevelUp.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_EquipFuLingLevelUp : ITableData
    {
        public int Id;
        public int MoneyNum;
        public int MoneyType;
        public int ShowLevel;
        public int Step;
        /// <summary>
        /// UnLockType and UnlockId differ in capitalisation; both are plain ints, read from cells 5
        /// and 6.
        /// </summary>
        public int UnLockType;
        public int UnlockId;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            MoneyNum = DataProvider.ToInt(cells, 1);
            MoneyType = DataProvider.ToInt(cells, 2);
            ShowLevel = DataProvider.ToInt(cells, 3);
            Step = DataProvider.ToInt(cells, 4);
            UnLockType = DataProvider.ToInt(cells, 5);
            UnlockId = DataProvider.ToInt(cells, 6);
        }
    }
}
