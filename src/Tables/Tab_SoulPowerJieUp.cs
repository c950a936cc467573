/*
 * Represents one row of a five-column table and exposes the shared DataInstance accessor. Load
 * fills Id, two attribute lists and the item cost pair from cells 0 to 4 of a tab-separated line,
 * and GetId returns Id.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_SoulPowerJieUp (Resources/Tables/Tab_SoulPowerJieUp.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_SoulPowerJieUp : ITableData
    {
        /// <summary>
        /// Returns DataInstance&lt;Tab_SoulPowerJieUp&gt;.Instance on every call rather than
        /// creating a table here.
        /// </summary>
        public static DataInstance<Tab_SoulPowerJieUp> Instance
        {
            get { return DataInstance<Tab_SoulPowerJieUp>.Instance; }
        }

        public int Id;
        public List<int> AttrIdList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public int ItemCost;
        public int ItemId;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AttrIdList = DataProvider.ToIntList(cells, 1);
            AttrValueList = DataProvider.ToIntList(cells, 2);
            ItemCost = DataProvider.ToInt(cells, 3);
            ItemId = DataProvider.ToInt(cells, 4);
        }
    }
}
