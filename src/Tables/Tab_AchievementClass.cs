using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_AchievementClass (Resources/Tables/Tab_AchievementClass.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_AchievementClass : ITableData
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
