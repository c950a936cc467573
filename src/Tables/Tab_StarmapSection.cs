using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_StarmapSection (Resources/Tables/Tab_StarmapSection.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_StarmapSection : ITableData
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
