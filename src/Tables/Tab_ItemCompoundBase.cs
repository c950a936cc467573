/*
 * Parses one tab-separated line into the thirteen fields of a Tab_ItemCompoundBase row. Load reads
 * ints, a name and two int lists from cells 0 to 12, in the order the fields are declared, and
 * GetId returns the cell-0 integer. Because every field is tied to a fixed index, inserting a
 * column shifts all later indexes.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ItemCompoundBase (Resources/Tables/Tab_ItemCompoundBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ItemCompoundBase : ITableData
    {
        public int ID;
        public int CompoundID;
        public int CompoundNum;
        public int CostType;
        public int CostValue;
        public int LevelVisible;
        public string Name = "";
        public int Rate;
        public List<int> RequireIDList = new List<int>();
        public List<int> RequireNumList = new List<int>();
        public int Type;
        public int WuHunCostType;
        public int WuHunCostValue;

        public int GetId()
        {
            // The key field is ID, so a rename must update both this return and the assignment in
            // Load.
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            CompoundID = DataProvider.ToInt(cells, 1);
            CompoundNum = DataProvider.ToInt(cells, 2);
            // CostType and CostValue (cells 3 and 4) and WuHunCostType and WuHunCostValue (cells
            // 11 and 12) are read as two separate type-and-value pairs.
            CostType = DataProvider.ToInt(cells, 3);
            CostValue = DataProvider.ToInt(cells, 4);
            LevelVisible = DataProvider.ToInt(cells, 5);
            Name = DataProvider.ToStr(cells, 6);
            Rate = DataProvider.ToInt(cells, 7);
            // Required ids (cell 8) and required counts (cell 9) are independent lists, and Load
            // never checks that their lengths agree.
            RequireIDList = DataProvider.ToIntList(cells, 8);
            RequireNumList = DataProvider.ToIntList(cells, 9);
            Type = DataProvider.ToInt(cells, 10);
            WuHunCostType = DataProvider.ToInt(cells, 11);
            WuHunCostValue = DataProvider.ToInt(cells, 12);
        }
    }
}
