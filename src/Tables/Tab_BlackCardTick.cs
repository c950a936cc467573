/*
 * Reads one row of five columns from a tab-separated line: an id, two integer lists, ClassID and a
 * Name string. GetId returns ID.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_BlackCardTick (Resources/Tables/Tab_BlackCardTick.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_BlackCardTick : ITableData
    {
        public int ID;
        public List<int> BonusIDList = new List<int>();
        public List<int> BonusNumList = new List<int>();
        public int ClassID;
        public string Name = "";

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            // Split keeps empty cells, so a line ending in a tab still yields cell 4 as an empty
            // string for Name.
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            BonusIDList = DataProvider.ToIntList(cells, 1);
            BonusNumList = DataProvider.ToIntList(cells, 2);
            ClassID = DataProvider.ToInt(cells, 3);
            Name = DataProvider.ToStr(cells, 4);
        }
    }
}
