/*
 * Represents one unit base row: Load splits a tab-separated line and reads ids, a display flag,
 * two text cells, level and quality integers and two integer lists from cells 0 to 8. GetId
 * returns ID.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_StarSoulUnitBase (Resources/Tables/Tab_StarSoulUnitBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_StarSoulUnitBase : ITableData
    {
        public int ID;
        public int CharSoulId;
        public bool IsShowOnUI;
        public string ItemIcon = "";
        public int MaxLevel;
        public string Name = "";
        public int Quality;
        public List<int> UnLockParamList = new List<int>();
        /// <summary>
        /// Although its name starts with a lowercase letter, this list still maps to the last cell,
        /// 8. The columns after ID follow the ordinal order of the field names, in which lowercase
        /// sorts after uppercase.
        /// </summary>
        public List<int> unlockDescStrIdList = new List<int>();

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            CharSoulId = DataProvider.ToInt(cells, 1);
            IsShowOnUI = DataProvider.ToBool(cells, 2);
            ItemIcon = DataProvider.ToStr(cells, 3);
            MaxLevel = DataProvider.ToInt(cells, 4);
            Name = DataProvider.ToStr(cells, 5);
            Quality = DataProvider.ToInt(cells, 6);
            UnLockParamList = DataProvider.ToIntList(cells, 7);
            unlockDescStrIdList = DataProvider.ToIntList(cells, 8);
        }
    }
}
