using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_LuckyRollMission (Resources/Tables/Tab_LuckyRollMission.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_LuckyRollMission : ITableData
    {
        public int Id;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
        }
    }
}
