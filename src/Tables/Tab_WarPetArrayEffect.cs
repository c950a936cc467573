using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_WarPetArrayEffect (Resources/Tables/Tab_WarPetArrayEffect.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_WarPetArrayEffect : ITableData
    {
        public int Id;
        public List<int> PassiveSkillList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            PassiveSkillList = DataProvider.ToIntList(cells, 1);
        }
    }
}
