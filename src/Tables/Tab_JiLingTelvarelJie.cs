/*
 * Parses one tab-separated line into a Tab_JiLingTelvarelJie row. Load reads two int lists, a
 * string and four ints from cells 0 to 7, and GetId returns the value from cell 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_JiLingTelvarelJie (Resources/Tables/Tab_JiLingTelvarelJie.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_JiLingTelvarelJie : ITableData
    {
        public int Id;
        public List<int> AttrIDList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public string Info = "";
        public int ItemCount;
        public int ItemID;
        public int Level;
        public int RealityItemID;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AttrIDList = DataProvider.ToIntList(cells, 1);
            AttrValueList = DataProvider.ToIntList(cells, 2);
            // Info is the only string column, and it replaces the empty-string default.
            Info = DataProvider.ToStr(cells, 3);
            // ItemCount in cell 4 precedes ItemID in cell 5, and RealityItemID is read on its own
            // from cell 7, the last column.
            ItemCount = DataProvider.ToInt(cells, 4);
            ItemID = DataProvider.ToInt(cells, 5);
            Level = DataProvider.ToInt(cells, 6);
            RealityItemID = DataProvider.ToInt(cells, 7);
        }
    }
}
