using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_HunJiangShangZhen (Resources/Tables/Tab_HunJiangShangZhen.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_HunJiangShangZhen : ITableData
    {
        public int Id;
        public int ShangZhenAttrmultiple;
        public List<int> UnLockParamList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            ShangZhenAttrmultiple = DataProvider.ToInt(cells, 1);
            UnLockParamList = DataProvider.ToIntList(cells, 2);
        }
    }
}
