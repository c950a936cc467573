using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_RunesTreasureBase (Resources/Tables/Tab_RunesTreasureBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_RunesTreasureBase : ITableData
    {
        public int Id;
        public List<int> ItemList = new List<int>();
        public float MustGetCount;
        public int TowerId;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            ItemList = DataProvider.ToIntList(cells, 1);
            MustGetCount = DataProvider.ToFloat(cells, 2);
            TowerId = DataProvider.ToInt(cells, 3);
        }
    }
}
