using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_GuildFormationTypeNew (Resources/Tables/Tab_GuildFormationTypeNew.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_GuildFormationTypeNew : ITableData
    {
        public int Id;
        public string Icon = "";
        public int LevelLimit;
        public string Name = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Icon = DataProvider.ToStr(cells, 1);
            LevelLimit = DataProvider.ToInt(cells, 2);
            Name = DataProvider.ToStr(cells, 3);
        }
    }
}
