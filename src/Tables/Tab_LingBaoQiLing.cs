using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_LingBaoQiLing (Resources/Tables/Tab_LingBaoQiLing.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_LingBaoQiLing : ITableData
    {
        public int Id;
        public int DefaultAttrValue;
        public int ItemCount;
        public int ItemId;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            DefaultAttrValue = DataProvider.ToInt(cells, 1);
            ItemCount = DataProvider.ToInt(cells, 2);
            ItemId = DataProvider.ToInt(cells, 3);
        }
    }
}
