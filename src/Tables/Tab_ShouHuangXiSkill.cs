using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ShouHuangXiSkill (Resources/Tables/Tab_ShouHuangXiSkill.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ShouHuangXiSkill : ITableData
    {
        public int Id;
        public int PassiveSkillId;
        public int UnlockParam;
        public int UnlockType;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            PassiveSkillId = DataProvider.ToInt(cells, 1);
            UnlockParam = DataProvider.ToInt(cells, 2);
            UnlockType = DataProvider.ToInt(cells, 3);
        }
    }
}
