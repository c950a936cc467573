using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_MarryShowItem (Resources/Tables/Tab_MarryShowItem.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_MarryShowItem : ITableData
    {
        public int Id;
        public List<int> ItemCountList = new List<int>();
        public List<int> ItemIDList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            ItemCountList = DataProvider.ToIntList(cells, 1);
            ItemIDList = DataProvider.ToIntList(cells, 2);
        }
    }
}
