using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_HunJiangJiBanSkill (Resources/Tables/Tab_HunJiangJiBanSkill.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_HunJiangJiBanSkill : ITableData
    {
        public int Id;
        public int PassiveSkillID;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            PassiveSkillID = DataProvider.ToInt(cells, 1);
        }
    }
}
