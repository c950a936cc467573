/*
 * Holds one parsed row of a seven-column tab-separated table: two integer lists and four integers,
 * read by position in Load and keyed by the Id that GetId returns.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_PetSoulStone (Resources/Tables/Tab_PetSoulStone.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_PetSoulStone : ITableData
    {
        public int Id;
        /// <summary>
        /// AttrIDList comes from cell 1 and AttrList from cell 2; each is parsed on its own, so
        /// their lengths come straight from the file.
        /// </summary>
        public List<int> AttrIDList = new List<int>();
        public List<int> AttrList = new List<int>();
        public int ItemID;
        public int Level;
        public int Type;
        public int UnlockLimit;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AttrIDList = DataProvider.ToIntList(cells, 1);
            AttrList = DataProvider.ToIntList(cells, 2);
            ItemID = DataProvider.ToInt(cells, 3);
            Level = DataProvider.ToInt(cells, 4);
            Type = DataProvider.ToInt(cells, 5);
            UnlockLimit = DataProvider.ToInt(cells, 6);
        }
    }
}
