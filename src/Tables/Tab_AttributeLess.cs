using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_AttributeLess (Resources/Tables/Tab_AttributeLess.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_AttributeLess : ITableData
    {
        public int Id;
        public int Attack;
        public int CombatPower;
        public int Defence;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Attack = DataProvider.ToInt(cells, 1);
            CombatPower = DataProvider.ToInt(cells, 2);
            Defence = DataProvider.ToInt(cells, 3);
        }
    }
}
