using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_TheInherit (Resources/Tables/Tab_TheInherit.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_TheInherit : ITableData
    {
        public int Id;
        public List<int> AchievementIDList = new List<int>();
        public List<int> InheritRewardList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AchievementIDList = DataProvider.ToIntList(cells, 1);
            InheritRewardList = DataProvider.ToIntList(cells, 2);
        }
    }
}
