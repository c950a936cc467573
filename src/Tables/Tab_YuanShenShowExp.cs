using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_YuanShenShowExp (Resources/Tables/Tab_YuanShenShowExp.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_YuanShenShowExp : ITableData
    {
        public int Id;
        public List<int> ParamList = new List<int>();
        public int PlayerLv;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            ParamList = DataProvider.ToIntList(cells, 1);
            PlayerLv = DataProvider.ToInt(cells, 2);
        }
    }
}
