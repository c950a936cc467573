using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_WeekPlan (Resources/Tables/Tab_WeekPlan.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_WeekPlan : ITableData
    {
        public int Id;
        public List<int> TimeList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            TimeList = DataProvider.ToIntList(cells, 1);
        }
    }
}
