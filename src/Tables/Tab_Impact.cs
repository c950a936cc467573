using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_Impact (Resources/Tables/Tab_Impact.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_Impact : ITableData
    {
        public int Id;
        public int MutexcollectionId;
        public string Name = "";
        public int RefreshID;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            MutexcollectionId = DataProvider.ToInt(cells, 1);
            Name = DataProvider.ToStr(cells, 2);
            RefreshID = DataProvider.ToInt(cells, 3);
        }
    }
}
