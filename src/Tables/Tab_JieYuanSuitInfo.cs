/*
 * Holds one row of a tab-separated table, keyed by ID via GetId; Load fills the fields from cells
 * 0 to 4 in declared order.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_JieYuanSuitInfo (Resources/Tables/Tab_JieYuanSuitInfo.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_JieYuanSuitInfo : ITableData
    {
        /// <summary>
        /// The initializers give Name and SuitIDList empty, non-null values until Load runs.
        /// </summary>
        public int ID;
        public int ActiveCount;
        public string Name = "";
        public int Quailty;
        public List<int> SuitIDList = new List<int>();

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            ActiveCount = DataProvider.ToInt(cells, 1);
            Name = DataProvider.ToStr(cells, 2);
            Quailty = DataProvider.ToInt(cells, 3);
            SuitIDList = DataProvider.ToIntList(cells, 4);
        }
    }
}
