/*
 * Holds one row of Tab_XianYuZhiYiLevelUp, filled by Load from a tab-split line with DataProvider
 * converting each cell by its column index; GetId returns Id as the key.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_XianYuZhiYiLevelUp (Resources/Tables/Tab_XianYuZhiYiLevelUp.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_XianYuZhiYiLevelUp : ITableData
    {
        public int Id;
        public List<int> AttrIdList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public int CostCardScore;
        public int CostMoneyNum;
        public int CostMoneyType;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // The two list columns are parsed separately, so nothing here checks that AttrIdList
            // and AttrValueList have equal length.
            AttrIdList = DataProvider.ToIntList(cells, 1);
            AttrValueList = DataProvider.ToIntList(cells, 2);
            CostCardScore = DataProvider.ToInt(cells, 3);
            CostMoneyNum = DataProvider.ToInt(cells, 4);
            CostMoneyType = DataProvider.ToInt(cells, 5);
        }
    }
}
