/*
 * Holds a Tab_SYHJianBaoGe row. Load cuts a tab-separated line into cells and reads seven int
 * columns and two int-list columns by fixed index. GetId gives column 0 as the row key.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_SYHJianBaoGe (Resources/Tables/Tab_SYHJianBaoGe.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_SYHJianBaoGe : ITableData
    {
        public int ID;
        public int BuyManyTime;
        public int CostItem;
        public int FakeObjId;
        /// <summary>
        /// ItemIdList and ItemNumList are read from columns 4 and 5 independently, and Load does
        /// not compare their lengths.
        /// </summary>
        public List<int> ItemIdList = new List<int>();
        public List<int> ItemNumList = new List<int>();
        public int LevelLimit;
        public int MaxTime;
        public int ShopItemId;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            // The split is on '\t' only, so spaces inside a cell do not change the column count.
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            BuyManyTime = DataProvider.ToInt(cells, 1);
            CostItem = DataProvider.ToInt(cells, 2);
            FakeObjId = DataProvider.ToInt(cells, 3);
            ItemIdList = DataProvider.ToIntList(cells, 4);
            ItemNumList = DataProvider.ToIntList(cells, 5);
            LevelLimit = DataProvider.ToInt(cells, 6);
            MaxTime = DataProvider.ToInt(cells, 7);
            ShopItemId = DataProvider.ToInt(cells, 8);
        }
    }
}
