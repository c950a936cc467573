using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_QianKunDuoBaoGetIntegral (Resources/Tables/Tab_QianKunDuoBaoGetIntegral.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_QianKunDuoBaoGetIntegral : ITableData
    {
        public int Id;
        public string DescStr = "";
        public int DoubleCount;
        public int TuiJian;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            DescStr = DataProvider.ToStr(cells, 1);
            DoubleCount = DataProvider.ToInt(cells, 2);
            TuiJian = DataProvider.ToInt(cells, 3);
        }
    }
}
