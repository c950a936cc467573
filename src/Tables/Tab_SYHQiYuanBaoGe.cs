/*
 * Represents one Tab_SYHQiYuanBaoGe row. Load splits the line on tabs and reads four int-list
 * columns, one string column and three int columns at fixed positions, while GetId returns column
 * 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_SYHQiYuanBaoGe (Resources/Tables/Tab_SYHQiYuanBaoGe.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_SYHQiYuanBaoGe : ITableData
    {
        public int ID;
        public List<int> ItemIdList = new List<int>();
        public List<int> ItemNumList = new List<int>();
        public int Param;
        public string ShenPuName = "";
        public List<int> ShowItemIdList = new List<int>();
        public List<int> ShowItemNumList = new List<int>();
        /// <summary>
        /// This field is filled from column 7, the last column read.
        /// </summary>
        public int model;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            // Each list gets whatever ToIntList returns for its own column, replacing the empty
            // list set at construction.
            ItemIdList = DataProvider.ToIntList(cells, 1);
            ItemNumList = DataProvider.ToIntList(cells, 2);
            Param = DataProvider.ToInt(cells, 3);
            ShenPuName = DataProvider.ToStr(cells, 4);
            ShowItemIdList = DataProvider.ToIntList(cells, 5);
            ShowItemNumList = DataProvider.ToIntList(cells, 6);
            model = DataProvider.ToInt(cells, 7);
        }
    }
}
