/*
 * Parses one tab-separated line into a row of plain fields, each read by a fixed cell index, and
 * returns the first cell's value through GetId as the row key.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ChapterCardBase (Resources/Tables/Tab_ChapterCardBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ChapterCardBase : ITableData
    {
        public int ID;
        public int ActiveNeedCount;
        public string CardDesc = "";
        public string CardIconName = "";
        public string CardName = "";
        public int ChapterID;
        public int FakeObjID;
        public int FragmentItemID;
        public int InitQuality;
        public int UIModelID;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            // Split on the tab character keeps empty cells, so "1\t\t3" yields three cells and the
            // empty middle one still takes index 1. A blank column therefore never shifts the
            // fields after it.
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            ActiveNeedCount = DataProvider.ToInt(cells, 1);
            CardDesc = DataProvider.ToStr(cells, 2);
            CardIconName = DataProvider.ToStr(cells, 3);
            CardName = DataProvider.ToStr(cells, 4);
            ChapterID = DataProvider.ToInt(cells, 5);
            FakeObjID = DataProvider.ToInt(cells, 6);
            FragmentItemID = DataProvider.ToInt(cells, 7);
            InitQuality = DataProvider.ToInt(cells, 8);
            UIModelID = DataProvider.ToInt(cells, 9);
        }
    }
}
