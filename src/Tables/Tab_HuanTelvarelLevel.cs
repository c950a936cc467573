/*
 * Parses one tab-separated line into a Tab_HuanTelvarelLevel row. Load reads one int, then four
 * int lists and a further int by fixed cell index, and GetId returns the value from cell 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_HuanTelvarelLevel (Resources/Tables/Tab_HuanTelvarelLevel.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_HuanTelvarelLevel : ITableData
    {
        public int Id;
        public List<int> AttrIdList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public int BreakThrough;
        public List<int> CostItemCountList = new List<int>();
        public List<int> CostItemIdList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // Attribute ids (cell 1) and attribute values (cell 2) are separate lists, and Load
            // does not check that their lengths match.
            AttrIdList = DataProvider.ToIntList(cells, 1);
            AttrValueList = DataProvider.ToIntList(cells, 2);
            BreakThrough = DataProvider.ToInt(cells, 3);
            // Cost counts come from cell 4, before the cost item ids in cell 5.
            CostItemCountList = DataProvider.ToIntList(cells, 4);
            CostItemIdList = DataProvider.ToIntList(cells, 5);
        }
    }
}
