using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_PackageUnlock (Resources/Tables/Tab_PackageUnlock.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_PackageUnlock : ITableData
    {
        public int Id;
        public int ItemID;
        public int ItemNum;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            ItemID = DataProvider.ToInt(cells, 1);
            ItemNum = DataProvider.ToInt(cells, 2);
        }
    }
}
