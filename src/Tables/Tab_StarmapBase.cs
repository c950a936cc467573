using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_StarmapBase (Resources/Tables/Tab_StarmapBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_StarmapBase : ITableData
    {
        public int ID;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
        }
    }
}
