using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_TianDaoShengYuanReward (Resources/Tables/Tab_TianDaoShengYuanReward.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_TianDaoShengYuanReward : ITableData
    {
        public int Id;
        public List<int> ItemIDList = new List<int>();
        public List<int> ItemNumList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            ItemIDList = DataProvider.ToIntList(cells, 1);
            ItemNumList = DataProvider.ToIntList(cells, 2);
        }
    }
}
