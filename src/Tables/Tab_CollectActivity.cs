/*
 * Reads one short tab-separated line of five columns into a row keyed by ID. Two of the columns
 * are lists read through ToIntList.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_CollectActivity (Resources/Tables/Tab_CollectActivity.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_CollectActivity : ITableData
    {
        public int ID;
        public int DropDescID;
        public List<int> ShowItemIDList = new List<int>();
        public List<int> ShowItemNumList = new List<int>();
        public int SumItem;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            DropDescID = DataProvider.ToInt(cells, 1);
            // ShowItemIDList and ShowItemNumList come from adjacent columns but are parsed
            // separately, and Load does not check that their lengths match.
            ShowItemIDList = DataProvider.ToIntList(cells, 2);
            ShowItemNumList = DataProvider.ToIntList(cells, 3);
            SumItem = DataProvider.ToInt(cells, 4);
        }
    }
}
