/*
 * Parses one tab-separated line into a Tab_JuHunAttr row. Load reads four int lists from cells 1
 * to 4 and three ints from cells 5 to 7, and GetId returns the cell-0 integer.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_JuHunAttr (Resources/Tables/Tab_JuHunAttr.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_JuHunAttr : ITableData
    {
        public int ID;
        public List<int> AttrIDList = new List<int>();
        public List<int> AttrValueIncList = new List<int>();
        public List<int> AttrValueIncRangeList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public int LevelupType;
        public int MaxLevel;
        public int Type;

        public int GetId()
        {
            // The key field is ID, which must stay in step with the assignment in Load.
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            // The four lists in cells 1 to 4 are read independently, and Load does not check that
            // their lengths match.
            AttrIDList = DataProvider.ToIntList(cells, 1);
            AttrValueIncList = DataProvider.ToIntList(cells, 2);
            AttrValueIncRangeList = DataProvider.ToIntList(cells, 3);
            AttrValueList = DataProvider.ToIntList(cells, 4);
            // LevelupType, MaxLevel and Type fill cells 5 to 7 in declaration order.
            LevelupType = DataProvider.ToInt(cells, 5);
            MaxLevel = DataProvider.ToInt(cells, 6);
            Type = DataProvider.ToInt(cells, 7);
        }
    }
}
