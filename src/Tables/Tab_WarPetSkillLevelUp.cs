using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_WarPetSkillLevelUp (Resources/Tables/Tab_WarPetSkillLevelUp.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_WarPetSkillLevelUp : ITableData
    {
        public int Id;
        public int CostItemId;
        public int CostItemNum;
        public List<int> DescParamList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            CostItemId = DataProvider.ToInt(cells, 1);
            CostItemNum = DataProvider.ToInt(cells, 2);
            DescParamList = DataProvider.ToIntList(cells, 3);
        }
    }
}
