using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_DestinySkill (Resources/Tables/Tab_DestinySkill.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_DestinySkill : ITableData
    {
        public int ID;
        public int PassiveSkillId;
        public int UnLockLevel;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            PassiveSkillId = DataProvider.ToInt(cells, 1);
            UnLockLevel = DataProvider.ToInt(cells, 2);
        }
    }
}
