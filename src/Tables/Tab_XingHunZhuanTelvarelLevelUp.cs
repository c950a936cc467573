using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_XingHunZhuanTelvarelLevelUp (Resources/Tables/Tab_XingHunZhuanTelvarelLevelUp.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_XingHunZhuanTelvarelLevelUp : ITableData
    {
        public int Id;
        public int MoneyCost;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            MoneyCost = DataProvider.ToInt(cells, 1);
        }
    }
}
