using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_AuctionItem (Resources/Tables/Tab_AuctionItem.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_AuctionItem : ITableData
    {
        public int ID;
        public int AuctionClass;
        public int AuctionType;
        public string Name = "";

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            AuctionClass = DataProvider.ToInt(cells, 1);
            AuctionType = DataProvider.ToInt(cells, 2);
            Name = DataProvider.ToStr(cells, 3);
        }
    }
}
