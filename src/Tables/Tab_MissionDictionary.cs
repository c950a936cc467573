/*
 * Holds one row of a tab-separated table; Load maps cells 0 to 4 onto the fields in order and
 * GetId returns Id as the row's key.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_MissionDictionary (Resources/Tables/Tab_MissionDictionary.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_MissionDictionary : ITableData
    {
        public int Id;
        public int BottomDelay;
        public int BottomDict;
        public int GuideText;
        public string MissionName = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            // Splitting on tab keeps empty cells, so a line that ends in a tab still yields a
            // fifth, empty cell for MissionName.
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            BottomDelay = DataProvider.ToInt(cells, 1);
            BottomDict = DataProvider.ToInt(cells, 2);
            GuideText = DataProvider.ToInt(cells, 3);
            MissionName = DataProvider.ToStr(cells, 4);
        }
    }
}
