using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_HuanTelvarelJiBan (Resources/Tables/Tab_HuanTelvarelJiBan.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_HuanTelvarelJiBan : ITableData
    {
        public int Id;
        public int PassiveSkillId;
        public string SkillInfo = "";
        public string SkillTitle = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            PassiveSkillId = DataProvider.ToInt(cells, 1);
            SkillInfo = DataProvider.ToStr(cells, 2);
            SkillTitle = DataProvider.ToStr(cells, 3);
        }
    }
}
