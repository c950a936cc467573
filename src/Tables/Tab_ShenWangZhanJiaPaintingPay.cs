using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ShenWangZhanJiaPaintingPay (Resources/Tables/Tab_ShenWangZhanJiaPaintingPay.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ShenWangZhanJiaPaintingPay : ITableData
    {
        public int Id;
        public int RMBId;
        public int Value;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            RMBId = DataProvider.ToInt(cells, 1);
            Value = DataProvider.ToInt(cells, 2);
        }
    }
}
