/*
 * Parses one tab-separated line into a Tab_GuildPresent row. Load reads ints, strings and one int
 * list by fixed cell index, and GetId returns the value from cell 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_GuildPresent (Resources/Tables/Tab_GuildPresent.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_GuildPresent : ITableData
    {
        public int Id;
        public int AttrID;
        public string IconPath = "";
        public List<int> ItemIDList = new List<int>();
        public int JobLimit;
        public string Name = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AttrID = DataProvider.ToInt(cells, 1);
            // The two strings, IconPath in cell 2 and Name in cell 5, are separated by the list in
            // cell 3 and JobLimit in cell 4.
            IconPath = DataProvider.ToStr(cells, 2);
            ItemIDList = DataProvider.ToIntList(cells, 3);
            JobLimit = DataProvider.ToInt(cells, 4);
            Name = DataProvider.ToStr(cells, 5);
        }
    }
}
