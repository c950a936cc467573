using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_JiLingDestinyLevelUp (Resources/Tables/Tab_JiLingDestinyLevelUp.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_JiLingDestinyLevelUp : ITableData
    {
        public int Id;
        public List<int> AttrIDList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public int CostValue;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AttrIDList = DataProvider.ToIntList(cells, 1);
            AttrValueList = DataProvider.ToIntList(cells, 2);
            CostValue = DataProvider.ToInt(cells, 3);
        }
    }
}
