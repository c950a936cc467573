/*
 * Holds one parsed row of Tab_ZheKouShangDian: Load reads nine cells from a tab-split line through
 * DataProvider, and GetId returns ID as the key.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ZheKouShangDian (Resources/Tables/Tab_ZheKouShangDian.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ZheKouShangDian : ITableData
    {
        public int ID;
        public int Discount;
        public int KaiFuPaiHangId;
        public int MaxCount;
        public int OriginPrice;
        public int Price;
        public List<int> RewardItemCountList = new List<int>();
        public List<int> RewardItemIdList = new List<int>();
        public int RewardType;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            // Discount, OriginPrice and Price are independent ints; nothing here derives one from
            // another.
            Discount = DataProvider.ToInt(cells, 1);
            KaiFuPaiHangId = DataProvider.ToInt(cells, 2);
            MaxCount = DataProvider.ToInt(cells, 3);
            OriginPrice = DataProvider.ToInt(cells, 4);
            Price = DataProvider.ToInt(cells, 5);
            // Counts come from column 6 and ids from column 7; the two lists are read separately
            // with no length check, so swapping these indexes would silently exchange them.
            RewardItemCountList = DataProvider.ToIntList(cells, 6);
            RewardItemIdList = DataProvider.ToIntList(cells, 7);
            RewardType = DataProvider.ToInt(cells, 8);
        }
    }
}
