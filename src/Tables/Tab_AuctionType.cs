using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_AuctionType (Resources/Tables/Tab_AuctionType.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_AuctionType : ITableData
    {
        public int ID;
        public int Component;
        public int Menpai;
        public string Name = "";
        public List<int> OrderList = new List<int>();

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            Component = DataProvider.ToInt(cells, 1);
            Menpai = DataProvider.ToInt(cells, 2);
            Name = DataProvider.ToStr(cells, 3);
            OrderList = DataProvider.ToIntList(cells, 4);
        }
    }
}
