using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_SYHRechargeAndConsumeReward (Resources/Tables/Tab_SYHRechargeAndConsumeReward.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_SYHRechargeAndConsumeReward : ITableData
    {
        public int Id;
        public List<int> GoldList = new List<int>();
        public int NameStrId;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            GoldList = DataProvider.ToIntList(cells, 1);
            NameStrId = DataProvider.ToInt(cells, 2);
        }
    }
}
