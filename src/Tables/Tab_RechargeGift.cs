using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_RechargeGift (Resources/Tables/Tab_RechargeGift.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_RechargeGift : ITableData
    {
        public int Id;
        public int Glod;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Glod = DataProvider.ToInt(cells, 1);
        }
    }
}
