/*
 * Loads cells 0 to 8 into an attribute id/value list pair and seven ints, among them three fields
 * ending in NeedLevel and a MoneyNum/MoneyType pair.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_EquipSlotStrengthen (Resources/Tables/Tab_EquipSlotStrengthen.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_EquipSlotStrengthen : ITableData
    {
        public int Id;
        public List<int> AttrIDList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public int ExpNeed;
        /// <summary>
        /// HighEquipNeedLevel, LowEquipNeedLevel and ShenZhuangNeedLevel sit at cells 4, 5 and 8,
        /// not side by side.
        /// </summary>
        public int HighEquipNeedLevel;
        public int LowEquipNeedLevel;
        public int MoneyNum;
        public int MoneyType;
        public int ShenZhuangNeedLevel;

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
            ExpNeed = DataProvider.ToInt(cells, 3);
            HighEquipNeedLevel = DataProvider.ToInt(cells, 4);
            LowEquipNeedLevel = DataProvider.ToInt(cells, 5);
            // MoneyNum is read before MoneyType, at cells 6 and 7, the same order
            // Tab_EquipFuLingLevelUp uses at cells 1 and 2.
            MoneyNum = DataProvider.ToInt(cells, 6);
            MoneyType = DataProvider.ToInt(cells, 7);
            ShenZhuangNeedLevel = DataProvider.ToInt(cells, 8);
        }
    }
}
