using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_GaoBaoReward (Resources/Tables/Tab_GaoBaoReward.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_GaoBaoReward : ITableData
    {
        public int Id;
        public int MFId;
        public int Param;
        public int Type;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            MFId = DataProvider.ToInt(cells, 1);
            Param = DataProvider.ToInt(cells, 2);
            Type = DataProvider.ToInt(cells, 3);
        }
    }
}
