using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_SYHXianShiBox (Resources/Tables/Tab_SYHXianShiBox.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_SYHXianShiBox : ITableData
    {
        public int Id;
        public List<int> AwardIdexList = new List<int>();
        public List<int> ItemCostNumList = new List<int>();
        public int LevelLimit;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AwardIdexList = DataProvider.ToIntList(cells, 1);
            ItemCostNumList = DataProvider.ToIntList(cells, 2);
            LevelLimit = DataProvider.ToInt(cells, 3);
        }
    }
}
