using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_GuildFoodBox (Resources/Tables/Tab_GuildFoodBox.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_GuildFoodBox : ITableData
    {
        public int Id;
        public int Foods;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Foods = DataProvider.ToInt(cells, 1);
        }
    }
}
