/*
 * Builds one Tab_JiLingMapBase row from a tab-separated line. Load reads ints, two int lists and a
 * name by fixed cell index, and GetId returns the cell-0 integer.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_JiLingMapBase (Resources/Tables/Tab_JiLingMapBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_JiLingMapBase : ITableData
    {
        public int ID;
        public int DoubleRewIndex;
        public List<int> ItemIdList = new List<int>();
        public List<int> ItemNumList = new List<int>();
        public int MaPexplain;
        public string Name = "";

        public int GetId()
        {
            // The key field here is ID, which must stay in step with the assignment in Load.
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            DoubleRewIndex = DataProvider.ToInt(cells, 1);
            // Item ids (cell 2) and item numbers (cell 3) are separate lists that Load does not
            // pair up.
            ItemIdList = DataProvider.ToIntList(cells, 2);
            ItemNumList = DataProvider.ToIntList(cells, 3);
            MaPexplain = DataProvider.ToInt(cells, 4);
            Name = DataProvider.ToStr(cells, 5);
        }
    }
}
