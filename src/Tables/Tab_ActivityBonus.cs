using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ActivityBonus (Resources/Tables/Tab_ActivityBonus.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ActivityBonus : ITableData
    {
        public int Id;
        public List<int> ParamList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            ParamList = DataProvider.ToIntList(cells, 1);
        }
    }
}
