/*
 * Fills one Tab_JiLingWuHunNingHun row from a tab-separated line. Load reads seven ints from cells
 * 0 to 6, and GetId returns the value from cell 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_JiLingWuHunNingHun (Resources/Tables/Tab_JiLingWuHunNingHun.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_JiLingWuHunNingHun : ITableData
    {
        public int Id;
        public int AttrId;
        public int AttrValue;
        public int CostType;
        public int CostValue;
        public int DefaultVaule;
        public int RealityCostType;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // Unlike the other attribute tables in this set, this row carries a single attribute
            // id and value as plain ints, not as lists.
            AttrId = DataProvider.ToInt(cells, 1);
            AttrValue = DataProvider.ToInt(cells, 2);
            CostType = DataProvider.ToInt(cells, 3);
            CostValue = DataProvider.ToInt(cells, 4);
            // DefaultVaule is read from cell 5 and RealityCostType from cell 6, the last column.
            DefaultVaule = DataProvider.ToInt(cells, 5);
            RealityCostType = DataProvider.ToInt(cells, 6);
        }
    }
}
