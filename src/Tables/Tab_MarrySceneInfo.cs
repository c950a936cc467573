using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_MarrySceneInfo (Resources/Tables/Tab_MarrySceneInfo.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_MarrySceneInfo : ITableData
    {
        public int ID;
        public int EndTime;
        public int StartTime;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            EndTime = DataProvider.ToInt(cells, 1);
            StartTime = DataProvider.ToInt(cells, 2);
        }
    }
}
