/*
 * Reads strings, ints and one int list from cells 0 to 6, and GetId returns Id.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_GetPathBase (Resources/Tables/Tab_GetPathBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_GetPathBase : ITableData
    {
        public int Id;
        public string BtnDesc = "";
        public int FuncBaseID;
        public string Icon = "";
        public string Name = "";
        public List<int> ParamList = new List<int>();
        /// <summary>
        /// The lower-case field type is a plain int from cell 6, the last column read.
        /// </summary>
        public int type;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            BtnDesc = DataProvider.ToStr(cells, 1);
            FuncBaseID = DataProvider.ToInt(cells, 2);
            Icon = DataProvider.ToStr(cells, 3);
            Name = DataProvider.ToStr(cells, 4);
            // ParamList is the only list column, at cell 5.
            ParamList = DataProvider.ToIntList(cells, 5);
            type = DataProvider.ToInt(cells, 6);
        }
    }
}
