using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_GrowUpBag (Resources/Tables/Tab_GrowUpBag.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_GrowUpBag : ITableData
    {
        public int ID;
        public int Days;
        public List<int> ItemIDList = new List<int>();
        public List<int> ItemNumList = new List<int>();

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            Days = DataProvider.ToInt(cells, 1);
            ItemIDList = DataProvider.ToIntList(cells, 2);
            ItemNumList = DataProvider.ToIntList(cells, 3);
        }
    }
}
