using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ProgressBase (Resources/Tables/Tab_ProgressBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ProgressBase : ITableData
    {
        public int ID;
        public int AnimationID;
        public int Duration;
        public string Icon = "";
        public string Text = "";

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            AnimationID = DataProvider.ToInt(cells, 1);
            Duration = DataProvider.ToInt(cells, 2);
            Icon = DataProvider.ToStr(cells, 3);
            Text = DataProvider.ToStr(cells, 4);
        }
    }
}
