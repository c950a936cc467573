using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_XianYuZhiYiChapterBase (Resources/Tables/Tab_XianYuZhiYiChapterBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_XianYuZhiYiChapterBase : ITableData
    {
        public int Id;
        public List<int> BookIDList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            BookIDList = DataProvider.ToIntList(cells, 1);
        }
    }
}
