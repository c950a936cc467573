using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_Sounds (Resources/Tables/Tab_Sounds.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_Sounds : ITableData
    {
        public int Id;
        public int FadeInTime;
        public int FadeOutTime;
        public string FullPathName = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            FadeInTime = DataProvider.ToInt(cells, 1);
            FadeOutTime = DataProvider.ToInt(cells, 2);
            FullPathName = DataProvider.ToStr(cells, 3);
        }
    }
}
