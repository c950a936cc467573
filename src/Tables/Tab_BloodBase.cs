using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_BloodBase (Resources/Tables/Tab_BloodBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_BloodBase : ITableData
    {
        public int Id;
        public int Attack;
        public int Defence;
        public int Exp;
        public int HP;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Attack = DataProvider.ToInt(cells, 1);
            Defence = DataProvider.ToInt(cells, 2);
            Exp = DataProvider.ToInt(cells, 3);
            HP = DataProvider.ToInt(cells, 4);
        }
    }
}
