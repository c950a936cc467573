using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_LevelExp (Resources/Tables/Tab_LevelExp.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_LevelExp : ITableData
    {
        public int Id;
        public int Exp;
        public int Level;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Exp = DataProvider.ToInt(cells, 1);
            Level = DataProvider.ToInt(cells, 2);
        }
    }
}
