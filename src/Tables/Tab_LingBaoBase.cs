/*
 * Reads one Tab_LingBaoBase row: attribute id and value lists, FakeObjId, Name, Type and three
 * unlock fields, each from its own column of the tab-split line. GetId returns the column-0 value.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_LingBaoBase (Resources/Tables/Tab_LingBaoBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_LingBaoBase : ITableData
    {
        public int Id;
        public List<int> AttrIdList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public int FakeObjId;
        public string Name = "";
        public int Type;
        public int UnlockParam;
        public int UnlockParamSec;
        public int UnlockType;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // The id list and the value list are parsed from separate cells and their lengths are
            // never compared, so pairing them by index depends on the table giving both the same
            // size.
            AttrIdList = DataProvider.ToIntList(cells, 1);
            AttrValueList = DataProvider.ToIntList(cells, 2);
            FakeObjId = DataProvider.ToInt(cells, 3);
            Name = DataProvider.ToStr(cells, 4);
            Type = DataProvider.ToInt(cells, 5);
            UnlockParam = DataProvider.ToInt(cells, 6);
            UnlockParamSec = DataProvider.ToInt(cells, 7);
            UnlockType = DataProvider.ToInt(cells, 8);
        }
    }
}
