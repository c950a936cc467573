using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_AttrPowerBase (Resources/Tables/Tab_AttrPowerBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_AttrPowerBase : ITableData
    {
        public int Id;
        public int Ratio;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Ratio = DataProvider.ToInt(cells, 1);
        }
    }
}
