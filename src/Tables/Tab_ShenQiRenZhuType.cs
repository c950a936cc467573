using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ShenQiRenZhuType (Resources/Tables/Tab_ShenQiRenZhuType.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ShenQiRenZhuType : ITableData
    {
        public int ID;
        public int GoalNum;
        public int GoalType;
        public int Param;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            GoalNum = DataProvider.ToInt(cells, 1);
            GoalType = DataProvider.ToInt(cells, 2);
            Param = DataProvider.ToInt(cells, 3);
        }
    }
}
