/*
 * Reads a tab-split line into seven fields, including an int-list pair and a string list, each
 * taken from a fixed cell index through DataProvider.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_DiamondGongZhen (Resources/Tables/Tab_DiamondGongZhen.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_DiamondGongZhen : ITableData
    {
        public int Id;
        public List<int> AttrIdList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public List<string> Components = new List<string>();
        public int CostItemId;
        public int CostItemNum;
        public int Lv;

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
            // Components is the only string-list column here, so it uses ToStrList where the
            // neighbouring list columns use ToIntList.
            Components = DataProvider.ToStrList(cells, 3);
            CostItemId = DataProvider.ToInt(cells, 4);
            CostItemNum = DataProvider.ToInt(cells, 5);
            Lv = DataProvider.ToInt(cells, 6);
        }
    }
}
