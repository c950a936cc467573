/*
 * Reads one Tab_MingGeBase row, each field from its own column: attribute id and value lists,
 * Name, then the item and money requirements. GetId returns the column-0 value.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_MingGeBase (Resources/Tables/Tab_MingGeBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_MingGeBase : ITableData
    {
        public int Id;
        public List<int> AttrIdList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public string Name = "";
        public int NeedItemCount;
        public int NeedItemId;
        public int NeedMoneyCount;
        public int NeedMoneyType;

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
            Name = DataProvider.ToStr(cells, 3);
            // Each requirement puts the count column before the id or type column: cells 4 and 5
            // for the item, 6 and 7 for money. A swapped pair would store an id as a count.
            NeedItemCount = DataProvider.ToInt(cells, 4);
            NeedItemId = DataProvider.ToInt(cells, 5);
            NeedMoneyCount = DataProvider.ToInt(cells, 6);
            NeedMoneyType = DataProvider.ToInt(cells, 7);
        }
    }
}
