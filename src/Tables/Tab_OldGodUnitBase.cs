using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_OldGodUnitBase (Resources/Tables/Tab_OldGodUnitBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_OldGodUnitBase : ITableData
    {
        public int ID;
        public string Name = "";

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            Name = DataProvider.ToStr(cells, 1);
        }
    }
}
