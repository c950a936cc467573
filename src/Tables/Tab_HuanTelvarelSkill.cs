/*
 * Turns one tab-separated line into a Tab_HuanTelvarelSkill row. Load reads three int lists and a
 * description string by fixed position, and GetId returns the cell-0 integer.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_HuanTelvarelSkill (Resources/Tables/Tab_HuanTelvarelSkill.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_HuanTelvarelSkill : ITableData
    {
        public int Id;
        public List<int> CostItemCountList = new List<int>();
        public List<int> CostItemIdList = new List<int>();
        public List<int> PassiveSkillIdList = new List<int>();
        public string SkillDes = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // Counts, item ids and passive skill ids come from cells 1 to 3 as three independent
            // lists, and their lengths are not compared.
            CostItemCountList = DataProvider.ToIntList(cells, 1);
            CostItemIdList = DataProvider.ToIntList(cells, 2);
            PassiveSkillIdList = DataProvider.ToIntList(cells, 3);
            // SkillDes in cell 4 is the last column read.
            SkillDes = DataProvider.ToStr(cells, 4);
        }
    }
}
