/*
 * Holds one parsed row of a ten-column tab-separated table: Load reads integers, two integer lists
 * and three text cells by position, and GetId returns the Id from column 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_OldGodItemBase (Resources/Tables/Tab_OldGodItemBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_OldGodItemBase : ITableData
    {
        public int Id;
        /// <summary>
        /// Read from cell 1, while BaseAttrValueList comes from cell 2. Each list is built on its
        /// own, so their lengths are whatever the file gives.
        /// </summary>
        public List<int> BaseAttrIdList = new List<int>();
        public List<int> BaseAttrValueList = new List<int>();
        public int Component;
        public string DropModel = "";
        public int GetPathID;
        public int GodId;
        public string ItemDesc = "";
        public string Name = "";
        public int Quality;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            BaseAttrIdList = DataProvider.ToIntList(cells, 1);
            BaseAttrValueList = DataProvider.ToIntList(cells, 2);
            Component = DataProvider.ToInt(cells, 3);
            DropModel = DataProvider.ToStr(cells, 4);
            GetPathID = DataProvider.ToInt(cells, 5);
            GodId = DataProvider.ToInt(cells, 6);
            // ItemDesc and Name sit at indices 7 and 8 between integer columns, so ToStr and ToInt
            // alternate here by position.
            ItemDesc = DataProvider.ToStr(cells, 7);
            Name = DataProvider.ToStr(cells, 8);
            Quality = DataProvider.ToInt(cells, 9);
        }
    }
}
