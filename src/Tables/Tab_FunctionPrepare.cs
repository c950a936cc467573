/*
 * Maps a tab-split line onto three strings and five ints, with ID taken from cell 0 and returned
 * by GetId.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_FunctionPrepare (Resources/Tables/Tab_FunctionPrepare.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_FunctionPrepare : ITableData
    {
        public int ID;
        public string ChapterName = "";
        public int FuncClass;
        public string FuncIcon = "";
        public string FunctionName = "";
        public int MissionID;
        public int PassIndex;
        public int UnlockType;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            // The text columns ChapterName, FuncIcon and FunctionName sit at cells 1, 3 and 4,
            // between int columns, so their positions in Load must follow the file exactly.
            ChapterName = DataProvider.ToStr(cells, 1);
            FuncClass = DataProvider.ToInt(cells, 2);
            FuncIcon = DataProvider.ToStr(cells, 3);
            FunctionName = DataProvider.ToStr(cells, 4);
            MissionID = DataProvider.ToInt(cells, 5);
            PassIndex = DataProvider.ToInt(cells, 6);
            UnlockType = DataProvider.ToInt(cells, 7);
        }
    }
}
