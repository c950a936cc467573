using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_SYHFestivalDic (Resources/Tables/Tab_SYHFestivalDic.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_SYHFestivalDic : ITableData
    {
        public int Id;
        public string ActivityDic = "";
        public string ActivityIcon = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            ActivityDic = DataProvider.ToStr(cells, 1);
            ActivityIcon = DataProvider.ToStr(cells, 2);
        }
    }
}
