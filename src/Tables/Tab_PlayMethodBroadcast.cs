using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_PlayMethodBroadcast (Resources/Tables/Tab_PlayMethodBroadcast.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_PlayMethodBroadcast : ITableData
    {
        public int ID;
        public int MaxLvl;
        public int MinLvl;
        public int StrDic;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            MaxLvl = DataProvider.ToInt(cells, 1);
            MinLvl = DataProvider.ToInt(cells, 2);
            StrDic = DataProvider.ToInt(cells, 3);
        }
    }
}
