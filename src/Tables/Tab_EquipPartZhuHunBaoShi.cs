/*
 * Exposes a static Instance that forwards to DataInstance<Tab_EquipPartZhuHunBaoShi>.Instance and
 * parses ten fields. Cells 0 to 5 follow the same layout as Tab_EquipPartZhuHun, but three
 * skill-related ints follow them, pushing StarNeed from cell 6 to cell 8.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_EquipPartZhuHunBaoShi (Resources/Tables/Tab_EquipPartZhuHunBaoShi.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_EquipPartZhuHunBaoShi : ITableData
    {
        public static DataInstance<Tab_EquipPartZhuHunBaoShi> Instance
        {
            get { return DataInstance<Tab_EquipPartZhuHunBaoShi>.Instance; }
        }

        public int Id;
        public List<int> AttrIdList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public bool IsStep;
        public int ItemCount;
        public int ItemId;
        public int NextSkillStrId;
        public int PassiveSkillId;
        public int StarNeed;
        public int UnlockSkill;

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
            IsStep = DataProvider.ToBool(cells, 3);
            ItemCount = DataProvider.ToInt(cells, 4);
            ItemId = DataProvider.ToInt(cells, 5);
            // NextSkillStrId, PassiveSkillId, StarNeed and UnlockSkill occupy cells 6 to 9 in that
            // order, so code shared with the sibling row type cannot assume where StarNeed sits.
            NextSkillStrId = DataProvider.ToInt(cells, 6);
            PassiveSkillId = DataProvider.ToInt(cells, 7);
            StarNeed = DataProvider.ToInt(cells, 8);
            UnlockSkill = DataProvider.ToInt(cells, 9);
        }
    }
}
