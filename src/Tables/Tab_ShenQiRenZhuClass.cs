using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ShenQiRenZhuClass (Resources/Tables/Tab_ShenQiRenZhuClass.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ShenQiRenZhuClass : ITableData
    {
        public int ID;
        public int RewardId;
        public List<int> TypeIdList = new List<int>();

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            RewardId = DataProvider.ToInt(cells, 1);
            TypeIdList = DataProvider.ToIntList(cells, 2);
        }
    }
}
