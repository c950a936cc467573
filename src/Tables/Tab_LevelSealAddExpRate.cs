using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_LevelSealAddExpRate (Resources/Tables/Tab_LevelSealAddExpRate.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_LevelSealAddExpRate : ITableData
    {
        public int Id;
        public int EpxAttr;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            EpxAttr = DataProvider.ToInt(cells, 1);
        }
    }
}
