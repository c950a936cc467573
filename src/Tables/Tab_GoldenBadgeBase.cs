using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_GoldenBadgeBase (Resources/Tables/Tab_GoldenBadgeBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_GoldenBadgeBase : ITableData
    {
        public int Id;
        public string Name = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Name = DataProvider.ToStr(cells, 1);
        }
    }
}
