using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_GuildActiveBase (Resources/Tables/Tab_GuildActiveBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_GuildActiveBase : ITableData
    {
        public int Id;
        public int ActivityID;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            ActivityID = DataProvider.ToInt(cells, 1);
        }
    }
}
