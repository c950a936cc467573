using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_Preload (Resources/Tables/Tab_Preload.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_Preload : ITableData
    {
        public int Id;
        public bool IsNewborn;
        public int MenPaiId;
        public string Path = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            IsNewborn = DataProvider.ToBool(cells, 1);
            MenPaiId = DataProvider.ToInt(cells, 2);
            Path = DataProvider.ToStr(cells, 3);
        }
    }
}
