using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_WorldCupCountry (Resources/Tables/Tab_WorldCupCountry.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_WorldCupCountry : ITableData
    {
        public int Id;
        public string Icon = "";
        public string Name = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Icon = DataProvider.ToStr(cells, 1);
            Name = DataProvider.ToStr(cells, 2);
        }
    }
}
