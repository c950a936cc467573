using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_LingGangBase (Resources/Tables/Tab_LingGangBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_LingGangBase : ITableData
    {
        public int Id;
        public int Exp;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Exp = DataProvider.ToInt(cells, 1);
        }
    }
}
