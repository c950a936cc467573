using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ShengLingSkill (Resources/Tables/Tab_ShengLingSkill.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ShengLingSkill : ITableData
    {
        public int Id;
        public int PassiveSkillId;
        public int SkillLevel;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            PassiveSkillId = DataProvider.ToInt(cells, 1);
            SkillLevel = DataProvider.ToInt(cells, 2);
        }
    }
}
