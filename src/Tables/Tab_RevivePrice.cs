using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_RevivePrice (Resources/Tables/Tab_RevivePrice.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_RevivePrice : ITableData
    {
        public int Id;
        public List<int> PriceList = new List<int>();
        public List<int> PriceRangeList = new List<int>();
        public List<int> PriceTypeList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            PriceList = DataProvider.ToIntList(cells, 1);
            PriceRangeList = DataProvider.ToIntList(cells, 2);
            PriceTypeList = DataProvider.ToIntList(cells, 3);
        }
    }
}
