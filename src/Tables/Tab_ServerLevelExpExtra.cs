/*
 * Represents a Tab_ServerLevelExpExtra row. Load splits the tab-separated line, takes column 0 as
 * the int key returned by GetId, and reads columns 1 to 4 as four int lists.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ServerLevelExpExtra (Resources/Tables/Tab_ServerLevelExpExtra.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ServerLevelExpExtra : ITableData
    {
        public int Id;
        public List<int> ExtarRateList = new List<int>();
        public List<int> HuaShenExtarRateList = new List<int>();
        public List<int> HuaShenServerLevelLimitList = new List<int>();
        public List<int> ServerLevelLimitList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // Each list is read from its own column, with no cross-check of lengths between them.
            ExtarRateList = DataProvider.ToIntList(cells, 1);
            HuaShenExtarRateList = DataProvider.ToIntList(cells, 2);
            HuaShenServerLevelLimitList = DataProvider.ToIntList(cells, 3);
            ServerLevelLimitList = DataProvider.ToIntList(cells, 4);
        }
    }
}
