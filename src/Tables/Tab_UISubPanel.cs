using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_UISubPanel (Resources/Tables/Tab_UISubPanel.txt): a tab page by its own number
    /// (子面板资源ID, apart from the window ids of Tab_UIInfo), tab-separated, the columns in the order below.
    /// Host is the class that loads the page where two windows give one number to different pages (empty: any).
    /// </summary>
    public class Tab_UISubPanel : ITableData
    {
        public int Id;
        public int Page;
        public string Host = "";
        public string Path = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Page = DataProvider.ToInt(cells, 1);
            Host = DataProvider.ToStr(cells, 2);
            Path = DataProvider.ToStr(cells, 3);
        }
    }
}
