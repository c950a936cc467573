using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_PropertyIntro (Resources/Tables/Tab_PropertyIntro.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_PropertyIntro : ITableData
    {
        public int ID;
        public string Intro = "";
        public int Type;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            Intro = DataProvider.ToStr(cells, 1);
            Type = DataProvider.ToInt(cells, 2);
        }
    }
}
