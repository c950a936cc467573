/*
 * Represents one row of five integer columns: Load splits a tab-separated line and reads Id, three
 * passive skill ids and UnLockLevel from cells 0 to 4. GetId returns Id.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_StarSoulSkill (Resources/Tables/Tab_StarSoulSkill.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_StarSoulSkill : ITableData
    {
        public int Id;
        public int InvalidPassiveSkillId;
        public int PassiveSkillId;
        public int ReplacePassiveSkillId;
        public int UnLockLevel;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // This is the first of the three skill ids, read from cell 1, before PassiveSkillId in
            // cell 2 and ReplacePassiveSkillId in cell 3.
            InvalidPassiveSkillId = DataProvider.ToInt(cells, 1);
            PassiveSkillId = DataProvider.ToInt(cells, 2);
            ReplacePassiveSkillId = DataProvider.ToInt(cells, 3);
            UnLockLevel = DataProvider.ToInt(cells, 4);
        }
    }
}
