using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ShenShouSkill (Resources/Tables/Tab_ShenShouSkill.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ShenShouSkill : ITableData
    {
        public int Id;
        public int Level;
        public int PassiveSkillId;
        public int SkillDescId;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Level = DataProvider.ToInt(cells, 1);
            PassiveSkillId = DataProvider.ToInt(cells, 2);
            SkillDescId = DataProvider.ToInt(cells, 3);
        }
    }
}
