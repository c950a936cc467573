using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ShieldingSymbol (Resources/Tables/Tab_ShieldingSymbol.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ShieldingSymbol : ITableData
    {
        public int Id;
        public string StrSymbol = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            StrSymbol = DataProvider.ToStr(cells, 1);
        }
    }
}
