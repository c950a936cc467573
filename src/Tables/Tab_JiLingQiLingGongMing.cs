/*
 * Parses one tab-separated line into a Tab_JiLingQiLingGongMing row. Load reads two int lists and
 * three ints by fixed position, and GetId returns the value from cell 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_JiLingQiLingGongMing (Resources/Tables/Tab_JiLingQiLingGongMing.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_JiLingQiLingGongMing : ITableData
    {
        public int Id;
        public List<int> AttrIDList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public int ItemCount;
        public int ItemID;
        public int RealityItemID;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // Attribute ids in cell 1 and values in cell 2 are independent lists, and their
            // lengths are not checked.
            AttrIDList = DataProvider.ToIntList(cells, 1);
            AttrValueList = DataProvider.ToIntList(cells, 2);
            ItemCount = DataProvider.ToInt(cells, 3);
            ItemID = DataProvider.ToInt(cells, 4);
            // RealityItemID in cell 5 is read separately from ItemID in cell 4, so the two may
            // hold different values.
            RealityItemID = DataProvider.ToInt(cells, 5);
        }
    }
}
