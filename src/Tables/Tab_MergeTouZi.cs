using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_MergeTouZi (Resources/Tables/Tab_MergeTouZi.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_MergeTouZi : ITableData
    {
        public int ID;
        public int MoneyNum;
        public string Name = "";
        public int RewardDay;
        public int StrId;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            MoneyNum = DataProvider.ToInt(cells, 1);
            Name = DataProvider.ToStr(cells, 2);
            RewardDay = DataProvider.ToInt(cells, 3);
            StrId = DataProvider.ToInt(cells, 4);
        }
    }
}
