using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_CombatPetBase (Resources/Tables/Tab_CombatPetBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_CombatPetBase : ITableData
    {
        public int ID;
        public int CopySceneId;
        public int MinLvl;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            CopySceneId = DataProvider.ToInt(cells, 1);
            MinLvl = DataProvider.ToInt(cells, 2);
        }
    }
}
