using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_UISpecialHide (Resources/Tables/Tab_UISpecialHide.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_UISpecialHide : ITableData
    {
        public int Id;
        public int HideTime;
        public float ShowStartTime;
        public int ShowTime;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            HideTime = DataProvider.ToInt(cells, 1);
            ShowStartTime = DataProvider.ToFloat(cells, 2);
            ShowTime = DataProvider.ToInt(cells, 3);
        }
    }
}
