using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_JiLingTreeBase (Resources/Tables/Tab_JiLingTreeBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_JiLingTreeBase : ITableData
    {
        public int Id;
        public bool IsOpen;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            IsOpen = DataProvider.ToBool(cells, 1);
        }
    }
}
