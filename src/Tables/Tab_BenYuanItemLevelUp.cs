/*
 * Reads one row of six columns from a tab-separated line: an id, two integer lists and three
 * integers. GetId returns Id once Load has run.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_BenYuanItemLevelUp (Resources/Tables/Tab_BenYuanItemLevelUp.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_BenYuanItemLevelUp : ITableData
    {
        public int Id;
        public List<int> AttrIdList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public int Exp;
        public int ItemCount;
        public int ItemId;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AttrIdList = DataProvider.ToIntList(cells, 1);
            AttrValueList = DataProvider.ToIntList(cells, 2);
            Exp = DataProvider.ToInt(cells, 3);
            ItemCount = DataProvider.ToInt(cells, 4);
            // ItemId is the last column, index 5, and follows ItemCount at index 4, so the count
            // comes before the id in the line.
            ItemId = DataProvider.ToInt(cells, 5);
        }
    }
}
