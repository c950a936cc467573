/*
 * Maps one tab-separated Tab_WingTransmog line onto eleven fields by column index, and GetId
 * returns the ID from column 0 as the row id.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_WingTransmog (Resources/Tables/Tab_WingTransmog.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_WingTransmog : ITableData
    {
        public int ID;
        public int AvatarExp;
        public int CharWingID;
        public int EffectID;
        /// <summary>
        /// IsShowAfterGetting is the only bool column, filled through DataProvider.ToBool from
        /// column 4.
        /// </summary>
        public bool IsShowAfterGetting;
        public string Name = "";
        /// <summary>
        /// UnLockItemId and UnlockID differ in case and spelling and are distinct columns 6 and 8,
        /// so use each exactly as declared.
        /// </summary>
        public int UnLockItemId;
        public int UnLockItemNum;
        public int UnlockID;
        public int UnlockType;
        public List<int> UnlockWingDesStrIDList = new List<int>();

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            AvatarExp = DataProvider.ToInt(cells, 1);
            CharWingID = DataProvider.ToInt(cells, 2);
            EffectID = DataProvider.ToInt(cells, 3);
            IsShowAfterGetting = DataProvider.ToBool(cells, 4);
            Name = DataProvider.ToStr(cells, 5);
            UnLockItemId = DataProvider.ToInt(cells, 6);
            UnLockItemNum = DataProvider.ToInt(cells, 7);
            UnlockID = DataProvider.ToInt(cells, 8);
            UnlockType = DataProvider.ToInt(cells, 9);
            // UnlockWingDesStrIDList, the last column, is the only list, and it replaces the empty
            // list from the initializer.
            UnlockWingDesStrIDList = DataProvider.ToIntList(cells, 10);
        }
    }
}
