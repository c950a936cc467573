using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_JalsaBexRelicShopItem (Resources/Tables/Tab_JalsaBexRelicShopItem.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_JalsaBexRelicShopItem : ITableData
    {
        public int Id;
        public int CcurPrice;
        public int LimitBuyNum;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            CcurPrice = DataProvider.ToInt(cells, 1);
            LimitBuyNum = DataProvider.ToInt(cells, 2);
        }
    }
}
