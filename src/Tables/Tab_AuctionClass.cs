using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_AuctionClass (Resources/Tables/Tab_AuctionClass.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_AuctionClass : ITableData
    {
        public int ID;
        public string Name = "";
        public List<int> TypeList = new List<int>();

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            Name = DataProvider.ToStr(cells, 1);
            TypeList = DataProvider.ToIntList(cells, 2);
        }
    }
}
