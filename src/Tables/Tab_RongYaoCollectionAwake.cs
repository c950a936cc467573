using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_RongYaoCollectionAwake (Resources/Tables/Tab_RongYaoCollectionAwake.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_RongYaoCollectionAwake : ITableData
    {
        public int Id;
        public List<int> AwakeItemList = new List<int>();
        public List<int> AwakeItemNumList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AwakeItemList = DataProvider.ToIntList(cells, 1);
            AwakeItemNumList = DataProvider.ToIntList(cells, 2);
        }
    }
}
