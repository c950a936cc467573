/*
 * Builds one Tab_JieYuanLevelUp row from a tab-separated line. Load reads two int lists and two
 * ints by fixed cell index, and GetId returns the value from cell 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_JieYuanLevelUp (Resources/Tables/Tab_JieYuanLevelUp.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_JieYuanLevelUp : ITableData
    {
        public int Id;
        public List<int> AttrIdList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public int ExpByTime;
        public int ExpNeed;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // Attribute ids in cell 1 and values in cell 2 are separate lists that Load does not
            // compare.
            AttrIdList = DataProvider.ToIntList(cells, 1);
            AttrValueList = DataProvider.ToIntList(cells, 2);
            ExpByTime = DataProvider.ToInt(cells, 3);
            ExpNeed = DataProvider.ToInt(cells, 4);
        }
    }
}
