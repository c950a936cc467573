/*
 * Holds one row of Tab_gonggao: Load splits the line on tabs and reads six strings and one flag by
 * column index, and GetId keys the row by ID.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_gonggao (Resources/Tables/Tab_gonggao.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_gonggao : ITableData
    {
        public int ID;
        public string Content = "";
        public string Name = "";
        public string RightTitle = "";
        public string SignatureDate = "";
        public string SignatureName = "";
        public bool SignatureVisible;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            Content = DataProvider.ToStr(cells, 1);
            Name = DataProvider.ToStr(cells, 2);
            RightTitle = DataProvider.ToStr(cells, 3);
            SignatureDate = DataProvider.ToStr(cells, 4);
            SignatureName = DataProvider.ToStr(cells, 5);
            // The last column is converted with ToBool; the other text cells, including
            // SignatureDate, stay as raw strings.
            SignatureVisible = DataProvider.ToBool(cells, 6);
        }
    }
}
