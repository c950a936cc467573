using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_DestinyBloodBase (Resources/Tables/Tab_DestinyBloodBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_DestinyBloodBase : ITableData
    {
        public int ID;
        public int LimitBloodId;
        public int LimitLevel;
        public string Name = "";

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            LimitBloodId = DataProvider.ToInt(cells, 1);
            LimitLevel = DataProvider.ToInt(cells, 2);
            Name = DataProvider.ToStr(cells, 3);
        }
    }
}
