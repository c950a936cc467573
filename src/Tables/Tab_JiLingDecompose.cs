using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_JiLingDecompose (Resources/Tables/Tab_JiLingDecompose.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_JiLingDecompose : ITableData
    {
        public int Id;
        public int DecomposeType;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            DecomposeType = DataProvider.ToInt(cells, 1);
        }
    }
}
