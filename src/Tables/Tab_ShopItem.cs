/*
 * Represents one shop entry: Load splits a tab-separated line and reads eight cells, keeping cell
 * 3 as text through ToStr and parsing all others as integers. GetId returns ID as the key.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ShopItem (Resources/Tables/Tab_ShopItem.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ShopItem : ITableData
    {
        public int ID;
        public int BuyLimitOnce;
        public int GoldType;
        /// <summary>
        /// Starts as an empty string, so a freshly constructed row has non-null text before Load
        /// replaces it with cell 3.
        /// </summary>
        public string ItemDesc = "";
        public int ItemID;
        public int LimitValue;
        public int PayGold;
        public int RefType;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            BuyLimitOnce = DataProvider.ToInt(cells, 1);
            GoldType = DataProvider.ToInt(cells, 2);
            ItemDesc = DataProvider.ToStr(cells, 3);
            ItemID = DataProvider.ToInt(cells, 4);
            LimitValue = DataProvider.ToInt(cells, 5);
            PayGold = DataProvider.ToInt(cells, 6);
            RefType = DataProvider.ToInt(cells, 7);
        }
    }
}
