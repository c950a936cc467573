using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_PetBattleSkill (Resources/Tables/Tab_PetBattleSkill.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_PetBattleSkill : ITableData
    {
        public int Id;
        public int ItemCount;
        public int ItemId;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            ItemCount = DataProvider.ToInt(cells, 1);
            ItemId = DataProvider.ToInt(cells, 2);
        }
    }
}
