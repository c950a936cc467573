/*
 * Reads one Tab_LingGangXuLing row, taking each field from its fixed column: attribute id and
 * value lists, the item count and item id, LimitStep, Rate and SureSucceedMoney. GetId returns the
 * column-0 value.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_LingGangXuLing (Resources/Tables/Tab_LingGangXuLing.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_LingGangXuLing : ITableData
    {
        public int Id;
        public List<int> AttrIdList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public int ItemCount;
        public int ItemId;
        public int LimitStep;
        public int Rate;
        public int SureSucceedMoney;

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
            // ItemCount comes before ItemId in this file. That is the reverse of pairs such as
            // UnLockItem and UnLockItemNum elsewhere, so check the order when adding columns.
            ItemCount = DataProvider.ToInt(cells, 3);
            ItemId = DataProvider.ToInt(cells, 4);
            LimitStep = DataProvider.ToInt(cells, 5);
            Rate = DataProvider.ToInt(cells, 6);
            SureSucceedMoney = DataProvider.ToInt(cells, 7);
        }
    }
}
