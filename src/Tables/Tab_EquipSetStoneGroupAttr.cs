/*
 * Parses an attribute id/value list pair at cells 1 and 2, then EquipType, Level, Quality and
 * StoneType as ints from cells 3 to 6.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_EquipSetStoneGroupAttr (Resources/Tables/Tab_EquipSetStoneGroupAttr.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_EquipSetStoneGroupAttr : ITableData
    {
        public int Id;
        public List<int> AttrIDList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        /// <summary>
        /// EquipType, Level and StoneType also appear on Tab_EquipSetStone rows, here joined by
        /// Quality; nothing in this class links the two tables.
        /// </summary>
        public int EquipType;
        public int Level;
        public int Quality;
        public int StoneType;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AttrIDList = DataProvider.ToIntList(cells, 1);
            AttrValueList = DataProvider.ToIntList(cells, 2);
            EquipType = DataProvider.ToInt(cells, 3);
            Level = DataProvider.ToInt(cells, 4);
            Quality = DataProvider.ToInt(cells, 5);
            StoneType = DataProvider.ToInt(cells, 6);
        }
    }
}
