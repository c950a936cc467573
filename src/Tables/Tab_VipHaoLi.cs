/*
 * Parses one tab-separated Tab_VipHaoLi line into fields by column index, exposing the ID from
 * column 0 through GetId.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_VipHaoLi (Resources/Tables/Tab_VipHaoLi.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_VipHaoLi : ITableData
    {
        public int ID;
        public int IconHeight;
        public string IconPath = "";
        public int IconWidth;
        public List<int> ItemIdList = new List<int>();
        public List<int> NumberList = new List<int>();
        public int Power;
        /// <summary>
        /// ResPathList is parsed with ToIntList, so its elements are ints despite the name;
        /// TaskList is the one string-list column.
        /// </summary>
        public List<int> ResPathList = new List<int>();
        public List<string> TaskList = new List<string>();

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            IconHeight = DataProvider.ToInt(cells, 1);
            IconPath = DataProvider.ToStr(cells, 2);
            IconWidth = DataProvider.ToInt(cells, 3);
            // ItemIdList and NumberList come from columns 4 and 5 as separate lists, with no
            // length check between them.
            ItemIdList = DataProvider.ToIntList(cells, 4);
            NumberList = DataProvider.ToIntList(cells, 5);
            Power = DataProvider.ToInt(cells, 6);
            ResPathList = DataProvider.ToIntList(cells, 7);
            TaskList = DataProvider.ToStrList(cells, 8);
        }
    }
}
