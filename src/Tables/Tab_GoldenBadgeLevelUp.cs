/*
 * Turns one tab-separated line into a row object. Load splits the line and assigns every field
 * from a fixed cell index, and GetId returns the integer read from cell 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_GoldenBadgeLevelUp (Resources/Tables/Tab_GoldenBadgeLevelUp.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_GoldenBadgeLevelUp : ITableData
    {
        public int Id;
        public List<int> AttrIdList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public int CostItemCount;
        public int CostItemId;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            // String.Split keeps empty cells, so "5\t\t3" yields three cells and a blank column
            // still holds its position.
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AttrIdList = DataProvider.ToIntList(cells, 1);
            AttrValueList = DataProvider.ToIntList(cells, 2);
            // The count sits in cell 3 and the item id in cell 4, so the count column comes first.
            CostItemCount = DataProvider.ToInt(cells, 3);
            CostItemId = DataProvider.ToInt(cells, 4);
        }
    }
}
