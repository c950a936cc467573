/*
 * Represents one row of six columns: Load splits a tab-separated line and reads ids, two attribute
 * lists and two further ids from cells 0 to 5. GetId returns ID.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_StrengthenBase (Resources/Tables/Tab_StrengthenBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_StrengthenBase : ITableData
    {
        public int ID;
        public int ActiveID;
        public List<int> AttrIdList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public int FunctionID;
        public int UIID;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            ActiveID = DataProvider.ToInt(cells, 1);
            // The id list and value list come from adjacent cells 2 and 3 and are parsed
            // independently; Load does not match their lengths.
            AttrIdList = DataProvider.ToIntList(cells, 2);
            AttrValueList = DataProvider.ToIntList(cells, 3);
            FunctionID = DataProvider.ToInt(cells, 4);
            UIID = DataProvider.ToInt(cells, 5);
        }
    }
}
