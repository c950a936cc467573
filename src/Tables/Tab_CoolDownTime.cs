using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_CoolDownTime (Resources/Tables/Tab_CoolDownTime.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_CoolDownTime : ITableData
    {
        public int Id;
        public float CDTime;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            CDTime = DataProvider.ToFloat(cells, 1);
        }
    }
}
