using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_VipDayGift (Resources/Tables/Tab_VipDayGift.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_VipDayGift : ITableData
    {
        public int Id;
        public int Cost;
        public List<int> DayGiftIDList = new List<int>();
        public List<int> DayGiftNumList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Cost = DataProvider.ToInt(cells, 1);
            DayGiftIDList = DataProvider.ToIntList(cells, 2);
            DayGiftNumList = DataProvider.ToIntList(cells, 3);
        }
    }
}
