using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_SoulPowerDecompose (Resources/Tables/Tab_SoulPowerDecompose.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_SoulPowerDecompose : ITableData
    {
        public int Id;
        public int MoneyCost;
        public int MoneyType;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            MoneyCost = DataProvider.ToInt(cells, 1);
            MoneyType = DataProvider.ToInt(cells, 2);
        }
    }
}
