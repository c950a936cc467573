/*
 * Fills one Tab_HunJiangXunBao row from a tab-separated line. Load reads a float, two int lists
 * and several ints by fixed cell index, and GetId returns the value from cell 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_HunJiangXunBao (Resources/Tables/Tab_HunJiangXunBao.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_HunJiangXunBao : ITableData
    {
        public int Id;
        public float HighTime;
        public List<int> ItemIDList = new List<int>();
        public List<int> ItemNumList = new List<int>();
        public int NeedItemId;
        public int PageId;
        public int ShopItemId;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // HighTime is the only float column, so cell 1 goes through ToFloat rather than ToInt.
            HighTime = DataProvider.ToFloat(cells, 1);
            // Item ids (cell 2) and item numbers (cell 3) are separate lists whose lengths Load
            // does not compare.
            ItemIDList = DataProvider.ToIntList(cells, 2);
            ItemNumList = DataProvider.ToIntList(cells, 3);
            NeedItemId = DataProvider.ToInt(cells, 4);
            PageId = DataProvider.ToInt(cells, 5);
            ShopItemId = DataProvider.ToInt(cells, 6);
        }
    }
}
