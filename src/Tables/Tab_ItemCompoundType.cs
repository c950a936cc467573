/*
 * Holds one row of a tab-separated table, keyed by ID through GetId, with Load filling each field
 * from the cell at its column index.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ItemCompoundType (Resources/Tables/Tab_ItemCompoundType.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ItemCompoundType : ITableData
    {
        public int ID;
        public List<int> CompoundIDList = new List<int>();
        public string Name = "";
        public int Page;
        public int SecondPage;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            // Assigns the list returned by ToIntList over the initial empty one, so a repeated
            // Load replaces it instead of appending.
            CompoundIDList = DataProvider.ToIntList(cells, 1);
            Name = DataProvider.ToStr(cells, 2);
            Page = DataProvider.ToInt(cells, 3);
            SecondPage = DataProvider.ToInt(cells, 4);
        }
    }
}
