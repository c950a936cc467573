using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_SoulPowerBase (Resources/Tables/Tab_SoulPowerBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_SoulPowerBase : ITableData
    {
        public int Id;
        public string Name = "";
        public int UnlockItemId;
        public int UnlockParam;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Name = DataProvider.ToStr(cells, 1);
            UnlockItemId = DataProvider.ToInt(cells, 2);
            UnlockParam = DataProvider.ToInt(cells, 3);
        }
    }
}
