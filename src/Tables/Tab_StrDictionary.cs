using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_StrDictionary (Resources/Tables/Tab_StrDictionary.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_StrDictionary : ITableData
    {
        public int Id;
        public string StrDictionary = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            StrDictionary = DataProvider.ToStr(cells, 1);
        }
    }
}
