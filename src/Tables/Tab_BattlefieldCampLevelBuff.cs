using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_BattlefieldCampLevelBuff (Resources/Tables/Tab_BattlefieldCampLevelBuff.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_BattlefieldCampLevelBuff : ITableData
    {
        public int Id;
        public List<string> BuffAddList = new List<string>();
        public int BuildNum;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            BuffAddList = DataProvider.ToStrList(cells, 1);
            BuildNum = DataProvider.ToInt(cells, 2);
        }
    }
}
