/*
 * Parses one tab-separated line into the fourteen fields of a Tab_JieYuanBase row. Load reads int
 * lists, ints and two strings from cells 0 to 13, in field declaration order, and GetId returns
 * the cell-0 integer. Because each field is bound to a fixed index, adding a column shifts every
 * later index.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_JieYuanBase (Resources/Tables/Tab_JieYuanBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_JieYuanBase : ITableData
    {
        public int ID;
        public List<int> BaseAttrIdList = new List<int>();
        public List<int> BaseAttrValueList = new List<int>();
        public int Component;
        public int Decompose;
        public string DropModle = "";
        public int GetPathId;
        public int MaxLevelUp;
        public string Name = "";
        public int Quality;
        public List<int> SpecialAttrIdList = new List<int>();
        public List<int> SpecialAttrValueList = new List<int>();
        public int SuitId;
        public int UnLockLevel;

        public int GetId()
        {
            // The key field is ID, so this return and the assignment in Load must change together.
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            // Base attribute ids (cell 1) and values (cell 2) are read as independent lists, and
            // their lengths are not checked.
            BaseAttrIdList = DataProvider.ToIntList(cells, 1);
            BaseAttrValueList = DataProvider.ToIntList(cells, 2);
            Component = DataProvider.ToInt(cells, 3);
            Decompose = DataProvider.ToInt(cells, 4);
            // DropModle in cell 5 and Name in cell 8 are the only string columns.
            DropModle = DataProvider.ToStr(cells, 5);
            GetPathId = DataProvider.ToInt(cells, 6);
            MaxLevelUp = DataProvider.ToInt(cells, 7);
            Name = DataProvider.ToStr(cells, 8);
            Quality = DataProvider.ToInt(cells, 9);
            // Special attribute ids and values come from cells 10 and 11, separate from the base
            // attribute lists in cells 1 and 2.
            SpecialAttrIdList = DataProvider.ToIntList(cells, 10);
            SpecialAttrValueList = DataProvider.ToIntList(cells, 11);
            SuitId = DataProvider.ToInt(cells, 12);
            // UnLockLevel in cell 13 is the highest index read, so a complete row has 14 cells.
            UnLockLevel = DataProvider.ToInt(cells, 13);
        }
    }
}
