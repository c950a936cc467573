using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_PlayerLevelAttr (Resources/Tables/Tab_PlayerLevelAttr.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_PlayerLevelAttr : ITableData
    {
        public int Id;
        public int MaxVitality;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            MaxVitality = DataProvider.ToInt(cells, 1);
        }
    }
}
