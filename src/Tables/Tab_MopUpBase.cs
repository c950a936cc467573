using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_MopUpBase (Resources/Tables/Tab_MopUpBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_MopUpBase : ITableData
    {
        public int Id;
        public List<int> CountMaxList = new List<int>();
        public int ItemID;
        public int LimitLvl;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            CountMaxList = DataProvider.ToIntList(cells, 1);
            ItemID = DataProvider.ToInt(cells, 2);
            LimitLvl = DataProvider.ToInt(cells, 3);
        }
    }
}
