using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_MissionRoundLevel (Resources/Tables/Tab_MissionRoundLevel.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_MissionRoundLevel : ITableData
    {
        public int Id;
        public int PlayerLv;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            PlayerLv = DataProvider.ToInt(cells, 1);
        }
    }
}
