using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ShopClass (Resources/Tables/Tab_ShopClass.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ShopClass : ITableData
    {
        public int Id;
        public List<int> TypeIDList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            TypeIDList = DataProvider.ToIntList(cells, 1);
        }
    }
}
