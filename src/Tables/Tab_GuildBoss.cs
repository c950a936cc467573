/*
 * Builds one Tab_GuildBoss row from a tab-separated line. Load reads two ints, then two int lists,
 * by fixed cell index, and GetId returns the cell-0 integer.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_GuildBoss (Resources/Tables/Tab_GuildBoss.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_GuildBoss : ITableData
    {
        public int Id;
        public int FirstExpend;
        public int OpenExpend;
        public List<int> RoleBaseIDList = new List<int>();
        public List<int> ShowItemIDList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            FirstExpend = DataProvider.ToInt(cells, 1);
            OpenExpend = DataProvider.ToInt(cells, 2);
            // Cells 3 and 4 replace the empty lists created at declaration, so a row that has
            // never been loaded still has non-null, empty lists.
            RoleBaseIDList = DataProvider.ToIntList(cells, 3);
            ShowItemIDList = DataProvider.ToIntList(cells, 4);
        }
    }
}
