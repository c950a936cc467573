/*
 * Parses a Tab_SYHXianYuShengHuiAward line into one row. After a tab split, columns 0 to 5 and 7
 * become ints and column 6 becomes the ShowItemList int list. GetId returns column 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_SYHXianYuShengHuiAward (Resources/Tables/Tab_SYHXianYuShengHuiAward.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_SYHXianYuShengHuiAward : ITableData
    {
        public int Id;
        public int AwardIdex;
        public int DicId;
        public int LevelLimit;
        public int Parm;
        public int ParmSec;
        public List<int> ShowItemList = new List<int>();
        public int XianYuId;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AwardIdex = DataProvider.ToInt(cells, 1);
            DicId = DataProvider.ToInt(cells, 2);
            LevelLimit = DataProvider.ToInt(cells, 3);
            Parm = DataProvider.ToInt(cells, 4);
            ParmSec = DataProvider.ToInt(cells, 5);
            // The only list column sits between int columns, so index 6 must stay in step with the
            // table layout for XianYuId in column 7 to be read correctly.
            ShowItemList = DataProvider.ToIntList(cells, 6);
            XianYuId = DataProvider.ToInt(cells, 7);
        }
    }
}
