using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_SkillCalculate (Resources/Tables/Tab_SkillCalculate.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_SkillCalculate : ITableData
    {
        public int Id;
        public int BaseValue;
        public int SkillLevelValue;
        public int TheurgyLevelValue;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            BaseValue = DataProvider.ToInt(cells, 1);
            SkillLevelValue = DataProvider.ToInt(cells, 2);
            TheurgyLevelValue = DataProvider.ToInt(cells, 3);
        }
    }
}
