using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_BaiWanHaoLi (Resources/Tables/Tab_BaiWanHaoLi.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_BaiWanHaoLi : ITableData
    {
        public int Id;
        public int charLv;
        public int type;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            charLv = DataProvider.ToInt(cells, 1);
            type = DataProvider.ToInt(cells, 2);
        }
    }
}
