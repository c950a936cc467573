/*
 * Turns one tab-separated line into a Tab_JiLingWuHunLevelUp row. Load reads two int lists and
 * three ints by fixed position, and GetId returns the cell-0 integer.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_JiLingWuHunLevelUp (Resources/Tables/Tab_JiLingWuHunLevelUp.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_JiLingWuHunLevelUp : ITableData
    {
        public int Id;
        public List<int> AttrIDList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public int CostType;
        public int CostValue;
        public int RealityCostType;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // Attribute ids in cell 1 and values in cell 2 are read as independent lists, and
            // their lengths are not compared.
            AttrIDList = DataProvider.ToIntList(cells, 1);
            AttrValueList = DataProvider.ToIntList(cells, 2);
            CostType = DataProvider.ToInt(cells, 3);
            CostValue = DataProvider.ToInt(cells, 4);
            // RealityCostType in cell 5 is read separately from CostType in cell 3.
            RealityCostType = DataProvider.ToInt(cells, 5);
        }
    }
}
