/*
 * Reads a line into two id/value list pairs, one plain and one prefixed Suit, plus a cost item id
 * and count, all taken from cells 0 to 6.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_EquipFusionAttr (Resources/Tables/Tab_EquipFusionAttr.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_EquipFusionAttr : ITableData
    {
        public int ID;
        public List<int> AttrIdList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public int CostItemId;
        public int CostItemNum;
        public List<int> SuitAttrIdList = new List<int>();
        public List<int> SuitAttrValueList = new List<int>();

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            AttrIdList = DataProvider.ToIntList(cells, 1);
            AttrValueList = DataProvider.ToIntList(cells, 2);
            CostItemId = DataProvider.ToInt(cells, 3);
            CostItemNum = DataProvider.ToInt(cells, 4);
            // The Suit pair sits after the cost columns, at cells 5 and 6, so it is not next to
            // AttrIdList and AttrValueList in the file.
            SuitAttrIdList = DataProvider.ToIntList(cells, 5);
            SuitAttrValueList = DataProvider.ToIntList(cells, 6);
        }
    }
}
