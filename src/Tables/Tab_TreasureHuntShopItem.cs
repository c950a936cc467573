/*
 * Converts one tab-separated Tab_TreasureHuntShopItem line into nine scalar fields read from
 * columns 0 to 8, and GetId returns the Id from column 0 as the row id.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_TreasureHuntShopItem (Resources/Tables/Tab_TreasureHuntShopItem.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_TreasureHuntShopItem : ITableData
    {
        public int Id;
        /// <summary>
        /// CcurPrice, Discount and Price are three independent columns, and nothing here derives
        /// one from another.
        /// </summary>
        public int CcurPrice;
        public int Discount;
        public string GiftName = "";
        public int ItemId;
        public int ItemNum;
        public int LimitItemNum;
        public int MoneyType;
        public int Price;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            CcurPrice = DataProvider.ToInt(cells, 1);
            Discount = DataProvider.ToInt(cells, 2);
            // GiftName is the only string column, and every other value passes through
            // DataProvider.ToInt.
            GiftName = DataProvider.ToStr(cells, 3);
            ItemId = DataProvider.ToInt(cells, 4);
            ItemNum = DataProvider.ToInt(cells, 5);
            LimitItemNum = DataProvider.ToInt(cells, 6);
            MoneyType = DataProvider.ToInt(cells, 7);
            Price = DataProvider.ToInt(cells, 8);
        }
    }
}
