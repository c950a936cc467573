/*
 * Reads one tab-separated Tab_TopRightMenu line into fields by column index, and GetId returns the
 * key ID from column 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_TopRightMenu (Resources/Tables/Tab_TopRightMenu.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_TopRightMenu : ITableData
    {
        public int ID;
        public int DotId;
        public int FunctionBaseID;
        public string Icon = "";
        public string Name = "";
        public string NameLabel = "";
        public List<int> ParamList = new List<int>();
        public int Type;
        public int UIInfo;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            // Every column index below is fixed, so reordering the table's columns without
            // changing these indexes would load values into the wrong fields.
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            DotId = DataProvider.ToInt(cells, 1);
            FunctionBaseID = DataProvider.ToInt(cells, 2);
            Icon = DataProvider.ToStr(cells, 3);
            Name = DataProvider.ToStr(cells, 4);
            NameLabel = DataProvider.ToStr(cells, 5);
            // ParamList is the only list column, at index 6, and it replaces the empty list set by
            // the field initializer.
            ParamList = DataProvider.ToIntList(cells, 6);
            Type = DataProvider.ToInt(cells, 7);
            UIInfo = DataProvider.ToInt(cells, 8);
        }
    }
}
