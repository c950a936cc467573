using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_FittingLevelUp (Resources/Tables/Tab_FittingLevelUp.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_FittingLevelUp : ITableData
    {
        public int Id;
        public int MaxLevel;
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
            MaxLevel = DataProvider.ToInt(cells, 1);
            UpdateItemList = DataProvider.ToIntList(cells, 2);
            UpdateItemNumList = DataProvider.ToIntList(cells, 3);
        }
    }
}
