using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ShenWangZhanJiaCsShop (Resources/Tables/Tab_ShenWangZhanJiaCsShop.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ShenWangZhanJiaCsShop : ITableData
    {
        public int Id;
        public List<int> ItemList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            ItemList = DataProvider.ToIntList(cells, 1);
        }
    }
}
