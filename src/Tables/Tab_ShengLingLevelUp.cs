/*
 * Represents one level-up row: Load splits a tab-separated line and fills Id, three integer lists
 * and the item cost pair from cells 0 to 5. GetId returns Id as the key.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ShengLingLevelUp (Resources/Tables/Tab_ShengLingLevelUp.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ShengLingLevelUp : ITableData
    {
        public int Id;
        public List<int> AttrIdList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        /// <summary>
        /// Activation flags are stored as integers in a list rather than as booleans, and are read
        /// from cell 3 by ToIntList.
        /// </summary>
        public List<int> IsActiveList = new List<int>();
        public int ItemCount;
        public int ItemId;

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
            IsActiveList = DataProvider.ToIntList(cells, 3);
            ItemCount = DataProvider.ToInt(cells, 4);
            ItemId = DataProvider.ToInt(cells, 5);
        }
    }
}
