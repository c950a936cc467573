/*
 * Parses one row of seven columns from a tab-separated line: five integers and two strings. GetId
 * returns ID once Load has run.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_BottomRightMenu (Resources/Tables/Tab_BottomRightMenu.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_BottomRightMenu : ITableData
    {
        public int ID;
        public int Area;
        public int FunctionBaseID;
        public string Icon = "";
        public string Name = "";
        /// <summary>
        /// SortId is column 5 and is read as an integer. Load only stores it, so any ordering by it
        /// happens in code that reads these rows.
        /// </summary>
        public int SortId;
        public int UIInfo;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            Area = DataProvider.ToInt(cells, 1);
            FunctionBaseID = DataProvider.ToInt(cells, 2);
            Icon = DataProvider.ToStr(cells, 3);
            Name = DataProvider.ToStr(cells, 4);
            SortId = DataProvider.ToInt(cells, 5);
            UIInfo = DataProvider.ToInt(cells, 6);
        }
    }
}
