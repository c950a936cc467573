using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_CardXunBaoShow (Resources/Tables/Tab_CardXunBaoShow.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_CardXunBaoShow : ITableData
    {
        public int ID;
        public int ActivityGroup;
        public int CardShow;
        public int CardType;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            ActivityGroup = DataProvider.ToInt(cells, 1);
            CardShow = DataProvider.ToInt(cells, 2);
            CardType = DataProvider.ToInt(cells, 3);
        }
    }
}
