/*
 * Holds one parsed row of an eight-column tab-separated table: two integer lists and five
 * integers, read by position in Load and keyed by the Id that GetId returns.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_RealmPracticeLevelUp (Resources/Tables/Tab_RealmPracticeLevelUp.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_RealmPracticeLevelUp : ITableData
    {
        public int Id;
        /// <summary>
        /// AttrIdList and AttrValueList come from cells 1 and 2 and are parsed independently, so
        /// their lengths come straight from the file.
        /// </summary>
        public List<int> AttrIdList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public int BreakThrough;
        public int CostItemCount;
        public int CostItemId;
        public int Layer;
        public int Steps;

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
            BreakThrough = DataProvider.ToInt(cells, 3);
            // CostItemCount (cell 4) sorts before CostItemId (cell 5) in ordinal order; swapping
            // these indices would exchange the two values without any error.
            CostItemCount = DataProvider.ToInt(cells, 4);
            CostItemId = DataProvider.ToInt(cells, 5);
            Layer = DataProvider.ToInt(cells, 6);
            Steps = DataProvider.ToInt(cells, 7);
        }
    }
}
