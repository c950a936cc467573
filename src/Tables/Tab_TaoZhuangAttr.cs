using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_TaoZhuangAttr (Resources/Tables/Tab_TaoZhuangAttr.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_TaoZhuangAttr : ITableData
    {
        public int Id;
        public int Quantity;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Quantity = DataProvider.ToInt(cells, 1);
        }
    }
}
