using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_RongYaoCollectionUpdate (Resources/Tables/Tab_RongYaoCollectionUpdate.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_RongYaoCollectionUpdate : ITableData
    {
        public int Id;
        public List<int> UpdateItemList = new List<int>();
        public List<int> UpdateItemNumList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            UpdateItemList = DataProvider.ToIntList(cells, 1);
            UpdateItemNumList = DataProvider.ToIntList(cells, 2);
        }
    }
}
