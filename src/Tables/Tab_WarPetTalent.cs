using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_WarPetTalent (Resources/Tables/Tab_WarPetTalent.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_WarPetTalent : ITableData
    {
        public int ID;
        public int CostItemId;
        public string Icon = "";
        public string Name = "";
        public int SkillDesc;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            CostItemId = DataProvider.ToInt(cells, 1);
            Icon = DataProvider.ToStr(cells, 2);
            Name = DataProvider.ToStr(cells, 3);
            SkillDesc = DataProvider.ToInt(cells, 4);
        }
    }
}
