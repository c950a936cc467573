/*
 * Holds one parsed row of a seven-column tab-separated table: six integers and one integer list,
 * read by cell position in Load and keyed by the ID that GetId returns.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_PlayerSkinBase (Resources/Tables/Tab_PlayerSkinBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_PlayerSkinBase : ITableData
    {
        public int ID;
        public int EquipType;
        public int ModelID;
        public int OccupationLimit;
        /// <summary>
        /// PartColorIDList is the only list column, parsed from cell 4 by ToIntList; its length
        /// depends only on the file.
        /// </summary>
        public List<int> PartColorIDList = new List<int>();
        public int SexLimit;
        public int UnLockItemId;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            EquipType = DataProvider.ToInt(cells, 1);
            ModelID = DataProvider.ToInt(cells, 2);
            OccupationLimit = DataProvider.ToInt(cells, 3);
            PartColorIDList = DataProvider.ToIntList(cells, 4);
            SexLimit = DataProvider.ToInt(cells, 5);
            UnLockItemId = DataProvider.ToInt(cells, 6);
        }
    }
}
