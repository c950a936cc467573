using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_JiYiBase (Resources/Tables/Tab_JiYiBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_JiYiBase : ITableData
    {
        public int Id;
        public int LimitFinger;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            LimitFinger = DataProvider.ToInt(cells, 1);
        }
    }
}
