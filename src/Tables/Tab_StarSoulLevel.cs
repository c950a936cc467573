using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_StarSoulLevel (Resources/Tables/Tab_StarSoulLevel.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_StarSoulLevel : ITableData
    {
        public int Id;
        public int AttackValue;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AttackValue = DataProvider.ToInt(cells, 1);
        }
    }
}
