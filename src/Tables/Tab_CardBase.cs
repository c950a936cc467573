/*
 * Turns one tab-separated line into a row of eight columns through DataProvider: integer ids and
 * quality, two strings and one integer list. GetId then returns ID.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_CardBase (Resources/Tables/Tab_CardBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_CardBase : ITableData
    {
        public int ID;
        public string CardName = "";
        public int CompoundId;
        public int DecomposeId;
        public int GetWayStrId;
        public int Quality;
        /// <summary>
        /// StarmapID_List keeps its underscore. It is column 6 and is filled by
        /// DataProvider.ToIntList, replacing the initial empty list.
        /// </summary>
        public List<int> StarmapID_List = new List<int>();
        public string Tips = "";

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            CardName = DataProvider.ToStr(cells, 1);
            CompoundId = DataProvider.ToInt(cells, 2);
            DecomposeId = DataProvider.ToInt(cells, 3);
            GetWayStrId = DataProvider.ToInt(cells, 4);
            Quality = DataProvider.ToInt(cells, 5);
            StarmapID_List = DataProvider.ToIntList(cells, 6);
            Tips = DataProvider.ToStr(cells, 7);
        }
    }
}
