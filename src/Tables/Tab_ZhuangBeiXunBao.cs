using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ZhuangBeiXunBao (Resources/Tables/Tab_ZhuangBeiXunBao.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ZhuangBeiXunBao : ITableData
    {
        public int Id;
        public int DropLevel;
        public int MenPai;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            DropLevel = DataProvider.ToInt(cells, 1);
            MenPai = DataProvider.ToInt(cells, 2);
        }
    }
}
