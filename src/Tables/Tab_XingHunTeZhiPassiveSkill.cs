using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_XingHunTeZhiPassiveSkill (Resources/Tables/Tab_XingHunTeZhiPassiveSkill.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_XingHunTeZhiPassiveSkill : ITableData
    {
        public int Id;
        public int PassiveSkillId;
        public int UnLockLevel;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            PassiveSkillId = DataProvider.ToInt(cells, 1);
            UnLockLevel = DataProvider.ToInt(cells, 2);
        }
    }
}
