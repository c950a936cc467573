/*
 * Loads one Tab_MarryShopItem row of seven integers from cells 0 to 6: ID, ActivityType, BonusId,
 * CcurPrice, Discount, MoneyType and Price. GetId returns ID.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_MarryShopItem (Resources/Tables/Tab_MarryShopItem.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_MarryShopItem : ITableData
    {
        public int ID;
        public int ActivityType;
        public int BonusId;
        public int CcurPrice;
        public int Discount;
        public int MoneyType;
        public int Price;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            ActivityType = DataProvider.ToInt(cells, 1);
            BonusId = DataProvider.ToInt(cells, 2);
            // CcurPrice, Discount and Price are each stored as read; Load derives none of them
            // from the others.
            CcurPrice = DataProvider.ToInt(cells, 3);
            Discount = DataProvider.ToInt(cells, 4);
            MoneyType = DataProvider.ToInt(cells, 5);
            Price = DataProvider.ToInt(cells, 6);
        }
    }
}
