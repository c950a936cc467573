using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_CopySceneMoNengFeiXu (Resources/Tables/Tab_CopySceneMoNengFeiXu.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_CopySceneMoNengFeiXu : ITableData
    {
        public int Id;
        public int LevelLimit;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            LevelLimit = DataProvider.ToInt(cells, 1);
        }
    }
}
