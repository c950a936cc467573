using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_JiLingDestinyAddAttr (Resources/Tables/Tab_JiLingDestinyAddAttr.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_JiLingDestinyAddAttr : ITableData
    {
        public int Id;
        public string Name = "";
        public int UnlockingLevel;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Name = DataProvider.ToStr(cells, 1);
            UnlockingLevel = DataProvider.ToInt(cells, 2);
        }
    }
}
