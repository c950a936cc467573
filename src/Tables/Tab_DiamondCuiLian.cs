/*
 * Load splits the line on tabs and fills six fields from cells 0 to 5, and GetId exposes Id as the
 * key.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_DiamondCuiLian (Resources/Tables/Tab_DiamondCuiLian.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_DiamondCuiLian : ITableData
    {
        public int Id;
        public List<int> AttrIdList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public int CostItemId;
        public int CostItemNum;
        public int Rate;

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
            CostItemId = DataProvider.ToInt(cells, 3);
            CostItemNum = DataProvider.ToInt(cells, 4);
            // Rate is stored exactly as parsed from cell 5; no scaling or range check happens
            // here.
            Rate = DataProvider.ToInt(cells, 5);
        }
    }
}
